/*
 * Binds the generic COM property descriptor to AutoCAD Leader database objects and the AcadLeader
 * COM interface, so that each leader descriptor supplies only a property name, a localized label
 * and, optionally, a unit type and an editor type.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop;
using Autodesk.Aec.PropertyManagement;
using AtcPM = Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Leader
{
    public class AcadLeaderCOMPropertyDescriptor 
        : _GCOMPropertyDescriptor<Autodesk.AutoCAD.DatabaseServices.Leader,
                                            Autodesk.AutoCAD.Interop.Common.AcadLeader>
    {
        /// <summary>
        /// This passes all four settings straight through to the generic base.
        /// </summary>
        public AcadLeaderCOMPropertyDescriptor(string property,
                                               LocalizableString locName,
                                               Autodesk.Aec.BuiltinType units, 
                                               UserInterfaceEditorType editor)
            :  base(property, locName, units, editor) {}

        /// <summary>
        /// This form passes no unit type or editor type, leaving both to the base class.
        /// </summary>
        public AcadLeaderCOMPropertyDescriptor(string property,
                                               LocalizableString locName)
            : base(property, locName) {}
    }
}
