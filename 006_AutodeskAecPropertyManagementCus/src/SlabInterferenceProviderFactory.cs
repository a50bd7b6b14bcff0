/*
 * Instantiates the generic interference provider factory for slab interferences; all behavior
 * comes from the base class.
 */
using Autodesk.Aec.Arch;
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
    public class SlabInterferenceProviderFactory :
    _GInterferenceProviderFactory<Autodesk.Aec.Arch.DatabaseServices.SlabInterference>
    {
	public SlabInterferenceProviderFactory() : base()
	{
	}
    };
