// Stand-in for the host CAD program's HostApplicationServices: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class HostApplicationServices
    {
        private static Database workingDatabase;

        /// <summary>The drawing the host works on: the active document's unless set.</summary>
        public static Database WorkingDatabase
        {
            get => workingDatabase ?? CadHost.Host.Database;
            set => workingDatabase = value;
        }

        public static HostApplicationServices Current { get; } = new HostApplicationServices();

        /// <summary>The product name that message boxes show as their caption.</summary>
        public string Product => "CadHost";

        internal static void ResetWorkingDatabase() => workingDatabase = null;

        /// <summary>The host's per-user registry key (below Registry.CurrentUser / LocalMachine).</summary>
        public string UserRegistryProductRootKey => @"Software\CadHost\R1\Product";

        /// <summary>The product name the host shows in its message boxes' titles.</summary>
    }
}
