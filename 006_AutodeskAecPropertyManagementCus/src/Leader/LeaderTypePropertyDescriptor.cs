/*
 * Exposes a leader's Type COM property as an Int32 value edited through an enumeration editor. Its
 * label comes from the AcOpm resource strings. The value read by the COM base is converted to the
 * LeaderType enum before it is returned.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Aec.PropertyManagement;

using AtcPM = Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Leader
{
    /// <summary>
    /// Summary description for LeaderTypePropertyDescriptor.
    /// </summary>
    public class LeaderTypePropertyDescriptor
        : AcadLeaderCOMPropertyDescriptor
    {
        /// <summary>
        /// The parameterless form fixes the COM property name Type and the label resource.
        /// </summary>
        public LeaderTypePropertyDescriptor()
            : base("Type", new LocalizableString(LocalizableString.CommonResourceDll.AcOpm,
                                 (uint)Constants.IDS_OPM_TYPE),
                           BuiltinType.Int32, UserInterfaceEditorType.Enumeration)
        {
        }

        public LeaderTypePropertyDescriptor(string property, LocalizableString locName)
            : base(property, locName, BuiltinType.Int32, UserInterfaceEditorType.Enumeration)
        {
        }

        /// <summary>
        /// The cast converts the base's boxed value to LeaderType, giving the enumeration editor a
        /// typed value.
        /// </summary>
        public override object getPropertyValue(object obj)
        {
            return (LeaderType)base.getPropertyValue(obj);
        }

        /// <summary>
        /// This holds the string-table identifier used for the label in the AcOpm resources.
        /// </summary>
        enum Constants : int
        {
            IDS_OPM_TYPE = 264
        }


    }
}
