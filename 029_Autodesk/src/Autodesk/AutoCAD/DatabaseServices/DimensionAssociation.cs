using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    using Interop = Autodesk.AutoCAD.Runtime.Interop;

    /// <summary>
    /// The DimensionAssociation manages the communication between two entities whose graphical
    /// appearance is intentionally linked. This is most often used with a dimension and its
    /// defining points.
    /// </summary>
    [Wrapper("AcDbDimAssoc")]
    public class DimensionAssociation : DBObject
    {
        /// <summary>
        /// Raw pointer to the native object; each caller follows with GC.KeepAlive so the wrapper
        /// is not collected during the native call.
        /// </summary>
        internal unsafe AcDbDimAssoc* GetImpObj()
        {
            return (AcDbDimAssoc*)UnmanagedObject.ToPointer();
        }

        protected internal DimensionAssociation(System.IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        { }

        /// <summary>
        /// Returns true if the Association used to track the special flag attribute
        /// </summary>
        /// <param name="ptType">Enum type for Association flag</param>
        /// <returns>true if the flag has been set, false otherwise</returns>
        public unsafe bool IsAssocFlagSet(DimensionAssociationFlags ptType)
        {
            bool ret = Module1.DimAssocAssocFlag(GetImpObj(), (int)ptType);
            GC.KeepAlive(this);
            return ret;
        }

         /// <summary>
        /// Set the Association used to track the special flag attribute
        /// </summary>
        /// <param name="ptType">Enum type for Association flag</param>
        /// <param name="value">true or false</param>
         public unsafe void SetAssocFlag(DimensionAssociationFlags ptType, bool value)
         {
             // Interop.Check turns a failing native status into a managed exception.
             Interop.Check((int)Module1.DimAssocSetAssocFlag(GetImpObj(), (int)ptType, value));
             GC.KeepAlive(this);
         }

        /// <summary>
        /// Gets or sets the in-memory associativity measurement special flag.
        /// </summary>
        public unsafe DimensionAssociationFlags AssocFlags
        {
            get {
                // This getter passes no flag argument and casts the native result straight to the
                // flags enum.
                DimensionAssociationFlags ret = (DimensionAssociationFlags)Module1.DimAssocAssocFlag(GetImpObj());
                GC.KeepAlive(this);
                return ret;
            }
            set {
                // The setter's native result is not checked, so a failure here is silent.
                Module1.DimAssocSetAssocFlag(GetImpObj(), (int)value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the in-memory measurement type for this rotated dimension.
        /// Used by the rotated dimension entity to determine the types of references
        /// created at the time the dimension was created.
        /// Kind of objects include rotated, horizontal, vertical.
        /// </summary>
        public unsafe DimensionAssociationRotatedDimType RotatedDimType
        {
            get {
                DimensionAssociationRotatedDimType ret = (DimensionAssociationRotatedDimType)Module1.DimAssocRotatedDimType(GetImpObj());
                GC.KeepAlive(this);
                return ret;
            }
            set {
                // The managed enum is cast directly to the native enum, so both must keep the same
                // numeric values.
                Interop.Check((int)Module1.DimAssocSetRotatedDimType(GetImpObj(), (AcDbDimAssoc.RotatedDimType)value));
                GC.KeepAlive(this);
            }
        }

        //
        // Maximum allowed point refs
        //
        public static int MaxPointRefs = 4;

        //
        // Methods
        //
        public unsafe void AddToPointRefReactor()
        {
            Interop.Check((int)Module1.DimAssocAddToPointRefReactor(GetImpObj()));
            GC.KeepAlive(this);
        }

        /// <param name="isAdd">True if the dimension should be added as a reactor, False to remove</param>
        public unsafe void AddToDimensionReactor(bool isAdd)
        {
            Interop.Check((int)Module1.DimAssocAddToDimensionReactor(GetImpObj(), isAdd));
            GC.KeepAlive(this);
        }

        public unsafe void RemovePointRef(int ptType)
        {
            Interop.Check((int)Module1.DimAssocRemovePointRef(GetImpObj(), ptType));
            GC.KeepAlive(this);
        }

        //
        // misc methods
        //

        /// <summary>
        /// Updates the dimension entity geometry from the association watcher reactors
        /// </summary>
        public unsafe void UpdateDimension(bool update, bool skipReactors)
        {
		Interop.Check((int)Module1.DimAssocUpdateDimension(GetImpObj(), update, skipReactors));
		GC.KeepAlive(this);
        }

        public unsafe void RemoveAssociativity(bool force)
        {
		Interop.Check((int)Module1.DimAssocRemoveAssociativity(GetImpObj(), force));
		GC.KeepAlive(this);
        }

        public unsafe bool IsTransSpatial
        {
            get
            {
                bool bRet = Module1.DimAssocIsTransSpatial(GetImpObj());
                GC.KeepAlive(this);
                return bRet;
            }
            set
            {
                Interop.Check((int)Module1.DimAssocSetTransSpatial(GetImpObj(), value));
                GC.KeepAlive(this);
            }
        }

        public unsafe void StartCmdWatcher()
        {
            Interop.Check((int)Module1.DimAssocStartCmdWatcher(GetImpObj()));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Sets up a watcher for each of the selected subentities of the associated a
        /// dimension, when they are erased, the associated dimension also will be erased
        /// </summary>
        /// <param name="bAddAll">If true, overides the defined reference points</param>
        public unsafe void StartOopsWatcher(bool bAddAll)
        {
            Interop.Check((int)Module1.DimAssocStartOopsWatcher(GetImpObj(), bAddAll));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Clears the oops watcher that has been set up
        /// </summary>
        public unsafe void RemoveOopsWatcher()
        {
            // The native result is ignored, unlike most methods here.
            Module1.DimAssocRemoveOopsWatcher(GetImpObj());
            GC.KeepAlive(this);
        }

        /// <summary>
        /// If an oops dimension has been lost, restores and updates it with the lost subentities
        /// </summary>
        public unsafe void RestoreAssocFromOopsWatcher()
        {
            Interop.Check((int)Module1.DimAssocRestoreAssocFromOopsWatcher(GetImpObj()));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Determines if an association watcher has been established for this reactor
        /// </summary>
        public unsafe bool HasOopsWatcher
        {
            get {
                bool ret = Module1.DimAssocHasOopsWatcher(GetImpObj());
                GC.KeepAlive(this);
                return ret;
            }
        }

        /// <summary>
        /// Identifies if all of the requested subentities have been
        /// erased.  There by implying that the dimension is useless
        /// </summary>
        public unsafe bool IsAllGeomErased
        {
            get {
                bool ret = Module1.DimAssocIsAllGeomErased(GetImpObj());
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe void UpdateFillet(ObjectIdCollection ids)
        {
            // The id collection's native pointer is passed directly; ids must not be null or
            // disposed.
            Interop.Check((int)Module1.DimAssocUpdateFillet(GetImpObj(), (AcDbObjectIdArray*)ids.UnmanagedObject.ToPointer()));
            GC.KeepAlive(this);
        }

        public unsafe void UpdateAssociativity(ObjectIdCollection ids)
        {
            Interop.Check((int)Module1.DimAssocUpdateAssociativity(GetImpObj(), (AcDbObjectIdArray*)ids.UnmanagedObject.ToPointer()));
            GC.KeepAlive(this);
        }

        public unsafe void UpdateXrefSubentPath()
        {
            Interop.Check((int)Module1.DimAssocUpdateXrefSubentPath(GetImpObj()));
            GC.KeepAlive(this);
        }
        public unsafe void UpdateDueToMirror(bool wasInMirror)
        {
            // The native result is ignored.
            Module1.DimAssocUpdateDueToMirror(GetImpObj(), wasInMirror);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Updates the associativity of all dimensions
        /// </summary>
        /// <param name="db">the database to update</param>
        public static unsafe void UpdateAllDimensions(Database db)
        {
		// No KeepAlive follows, so db must stay referenced by the caller until this returns.
		Interop.Check((int)Module1.acdbUpdateAllDimensions((AcDbDatabase*)db.UnmanagedObject.ToPointer()));
        }
    }
}
