/*
 * Supplies LeaderProperties for Leader objects through the generic simple provider. Its localized
 * name uses the same resource identifier as LeaderProperties.
 */
using Autodesk.Aec.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Leader
{
    /// <summary>
    /// Summary description for LeaderPropertyProvider.
    /// </summary>
    public class LeaderPropertyProvider
        : _GSimplePropertyProvider< LeaderProperties,
                            Autodesk.AutoCAD.DatabaseServices.Leader >
    {
        /// <summary>
        /// The objects and the parent provider are passed to the base unchanged.
        /// </summary>
        public LeaderPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider) {}

        public LeaderPropertyProvider() : base() { }

        protected override string getLocalString()
        {
             LocalizableString locName = new LocalizableString(LocalizableString.CommonResourceDll.AcOpm,
                                                     (uint)LeaderProperties.Constants.IDS_OPM_LEADER_NAME);
             return locName.LocalText;
        }
    }
}
