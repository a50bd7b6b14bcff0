// Stand-in for the host CAD program's entitlement (licensing) check of its cloud features: not the real host.
// A licensing stand-in: it grants nothing, so every check is refused.
namespace Autodesk.AutoCAD.Runtime
{
    public sealed class Entitlement
    {
        public static Entitlement Instance { get; } = new Entitlement();

        private Entitlement() { }

        /// <summary>Whether the user is entitled to the cloud features: never here (no licensing in the stand-in).</summary>
        public bool Check() => false;
    }
}
