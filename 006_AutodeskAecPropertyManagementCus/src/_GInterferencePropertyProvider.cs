/*
 * Wraps interference objects in a simple property provider backed by _GInterferenceProperties,
 * labelled with the same Entity.Interference string as that property set.
 */
using System.Text;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Autodesk.Aec;
using Autodesk.Aec.PropertyManagement;

using Autodesk.Aec.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class _GInterferencePropertyProvider<TTYPE>
    : _GSimplePropertyProvider<_GInterferenceProperties<TTYPE>, TTYPE>
        where TTYPE : Aec.DatabaseServices.ImpObject
    {
        /// <summary>
        /// Passes false and true to the base as two extra flags, which the base provider defines.
        /// The parameterless constructor passes neither.
        /// </summary>
        public _GInterferencePropertyProvider(object obj1, object obj2,
                                              Aec.PropertyManagement.IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider, false, true) { }

        public _GInterferencePropertyProvider() { }

        protected override string getLocalString()
        {
            return StringResourceManager.GetString("Entity.Interference");
        }
    }
}
