/*
 * Instantiates the generic interference provider factory for wall interferences; all behavior
 * comes from the base class.
 */
using Autodesk.Aec.Arch;
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.PropertyManagement;
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders;
    public class WallInterferenceProviderFactory :
    _GInterferenceProviderFactory<Autodesk.Aec.Arch.DatabaseServices.WallInterference>
    {
	public WallInterferenceProviderFactory() : base() {}
    };
