/*
 * Creates interference property providers for MemberInterference objects through the generic
 * interference factory.
 */
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Structural.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Summary description for MemberInterferenceProviderFactory.
    /// </summary>
    public class MemberInterferenceProviderFactory
	: _GInterferenceProviderFactory<MemberInterference>
    {
        public MemberInterferenceProviderFactory() : base()
        {
        }
    }
}
