/*
 * Decides whether a database object can be shown at the drawing's current annotation scale, and
 * uses that answer to either read a property through its descriptor or substitute a localized
 * message. XYZTriplet is the shared base for the coordinate wrappers. Its flag starts set, so X, Y
 * and Z report the message until a subclass accepts a value. populateCollection fills a list with
 * repeated copies of one value.
 */
using System.Collections.Generic;
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
using System.Collections;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.AnnoPerScaleRep
{
    public class Utilities
    {
        /// <summary>
        /// The private constructor means the class is used only through its static members.
        /// </summary>
        private Utilities() { }

        /// <summary>
        /// Returns true for objects that are not annotative. An annotative object returns true only
        /// if it has the current annotation scale as a context, and false when that scale is not in
        /// the annotation scales collection. Objects that are not DBObjects return false.
        /// </summary>
        public static bool doesEntitySupportCannoscale(object obj)
        {
            //don't use IAnnoPerScaleRephResentation interface
            //dynamic blocks don't support it.
            if (obj is DBObject)
            {
                DBObject entity = obj as DBObject;
                // Any state other than True counts as non-annotative. Such an object draws the
                // same at every scale, so it is treated as supported.
                if (entity.Annotative != AnnotativeStates.True)
                {
                    return true;
                }
                Database db = entity.Database;
                AnnotationScale annotationscale = db.Cannoscale;
                ObjectContextManager ocm = db.ObjectContextManager;

                // This looks up the collection of annotation scales, then the context named after
                // the drawing's current scale (Cannoscale).
                ObjectContextCollection lcsContext = ocm.GetContextCollection(
                    "ACDB_ANNOTATIONSCALES");
                ObjectContext ctx = lcsContext.GetContext(
                    annotationscale.Name);
                // If the current scale is not registered in the collection, the method answers
                // false instead of passing null to HasContext.
                if (ctx == null)
                    return false;
                return entity.HasContext(ctx);
            }
            return false;
        }

        /// <summary>
        /// The result type varies: null when obj is not derived from DBObject or propDesc is null,
        /// the message string when an annotative object lacks the current scale, and otherwise
        /// whatever the descriptor returns.
        /// </summary>
        public static object getPropertyValue(object obj,IPropertyDescriptor propDesc)
        {
            if (ClassValidator.isDerivedFrom(obj, typeof(DBObject)) && propDesc!=null)
            {
                if (doesEntitySupportCannoscale(obj))
                {
                    return propDesc.getValue(obj);
                }
                else
                {
                    return UnsupportedScaleMessage;
                }
            }
            return null;
        }

        public static string UnsupportedScaleMessage
        {
            get
            {
                // The message is fetched from the string resources on every read, under the key
                // Entity.UnsupportedScaleRep.
                return StringResourceManager.GetString("Entity.UnsupportedScaleRep");
            }
        }

        /// <summary>
        /// This adds the same value reference count times. For example, a count of 3 appends three
        /// identical entries, and a count of zero or less adds nothing.
        /// </summary>
        public static void populateCollection(IList list, object value, int count)
        {
            for (int ii = 0; ii < count; ii++)
            {
                list.Add(value);
            }
        }
    }

    /// <summary>
    /// m_unsupportedScaleRep starts true. The protected constructor clears it for a non-null value,
    /// and subclasses override RawValue and X, Y and Z to read their own struct.
    /// </summary>
    public abstract class XYZTriplet : IAnnoPerScaleRepType
    {
        protected XYZTriplet() : base() { }
        protected XYZTriplet(object value)
        {
            if (value != null)
                m_unsupportedScaleRep = false;
        }

        /// <summary>
        /// By default each axis reports the unsupported-scale message. Subclasses return a real
        /// coordinate only when their flag is clear.
        /// </summary>
        public virtual object X
        {
            get { return Utilities.UnsupportedScaleMessage; }
        }

        public virtual object Y
        {
            get { return Utilities.UnsupportedScaleMessage; }
        }

        public virtual object Z
        {
            get { return Utilities.UnsupportedScaleMessage; }
        }

        public abstract object RawValue
        {
            set;
        }

        /// <summary>
        /// This flag is shared with the subclasses. The base constructor and the subclasses'
        /// RawValue setters write it, and the subclass getters read it.
        /// </summary>
        protected bool m_unsupportedScaleRep = true;

    }
}
