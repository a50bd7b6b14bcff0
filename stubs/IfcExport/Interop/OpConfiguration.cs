// Stand-in for the host IFC export module's OpConfiguration: not the real host.
namespace Autodesk.Aec.Ifc.Interop
{
    public static class OpConfiguration
    {
        /// <summary>The exchange requirement written into the exported file's description.</summary>
        public static string ExchangeRequirement { get; set; } = "Architecture";
    }
}
