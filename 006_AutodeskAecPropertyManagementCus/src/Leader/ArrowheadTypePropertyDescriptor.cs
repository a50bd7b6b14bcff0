/*
 * Exposes a leader's ArrowheadType COM property as an Int32 value edited through an enumeration
 * editor. Its label comes from the AcOpm resource strings. The value read by the COM base is
 * converted to the ArrowheadType enum before it is returned.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Leader
{
    /// <summary>
    /// Summary description for ArrowheadTypePropertyDescriptor.
    /// </summary>
    public class ArrowheadTypePropertyDescriptor
        : AcadLeaderCOMPropertyDescriptor
    {
        /// <summary>
        /// The parameterless form fixes the COM property name ArrowheadType and the label resource.
        /// </summary>
        public ArrowheadTypePropertyDescriptor()
            : base("ArrowheadType",new LocalizableString(LocalizableString.CommonResourceDll.AcOpm,
                                 (uint)Constants.IDS_OPM_ARROW),BuiltinType.Int32, UserInterfaceEditorType.Enumeration)
        {
        }

        public ArrowheadTypePropertyDescriptor(string property,
                                               LocalizableString locName)
            : base(property, locName, BuiltinType.Int32, UserInterfaceEditorType.Enumeration)
        {
        }

        /// <summary>
        /// The base returns a boxed value, and the cast turns it into ArrowheadType so the
        /// enumeration editor receives the typed enum.
        /// </summary>
        public override object getPropertyValue(object obj)
        {
            return (ArrowheadType)base.getPropertyValue(obj);
        }

        /// <summary>
        /// This holds the string-table identifier used for the label in the AcOpm resources.
        /// </summary>
        enum Constants : int
        {
            IDS_OPM_ARROW = 317
        }
    }

}
