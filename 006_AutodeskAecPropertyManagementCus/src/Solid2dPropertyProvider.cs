using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Provider that pairs Solid2dProperties with Solid entities.
    /// </summary>
    public class Solid2dPropertyProvider : _GSimplePropertyProvider<Solid2dProperties, Solid>
    {
        /// <summary>
        /// Used by the factory for each object it handles; every argument goes straight to the base
        /// provider.
        /// </summary>
        public Solid2dPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider)
        {
            // Constructor of our specific implementation is passed to _GPropertyProviderFactory
            // created objects
        }

        /// <summary>
        /// Parameterless form kept only to satisfy the compiler.
        /// </summary>
        public Solid2dPropertyProvider()
        {
            // Dummy constructor since compiler was complaining of no
            // existing default constructor.  Not used.
        }

        protected override string getLocalString()
        {
            // Shares the name constant with Solid2dProperties so that both show the same label.
            LocalizableString ls = new LocalizableString(LocalizableString.CommonResourceDll.AecPropDataMgd, (UInt32)Solid2dProperties.Constants.IDS_OPM_SOLID_NAME);
            return ls.LocalText;
        }

    }
}
