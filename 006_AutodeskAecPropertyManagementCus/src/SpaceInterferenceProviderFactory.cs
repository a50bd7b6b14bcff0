/*
 * Instantiates the generic interference provider factory for space interferences; all behavior
 * comes from the base class.
 */
using Autodesk.Aec.Arch;
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
    public class SpaceInterferenceProviderFactory :
    _GInterferenceProviderFactory<Autodesk.Aec.Arch.DatabaseServices.SpaceInterference>
    {
	public SpaceInterferenceProviderFactory() : base()
	{
	}
    };
