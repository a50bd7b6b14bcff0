// Stand-in for the host CAD program's register of command-line content searchers: not the real host.
// The host stand-in's prompt offers a typed word that is not a command to the searchers held here.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.ViewModel.CommandLine
{
    public static class VerticalContentSearcherRegister
    {
        private static readonly List<ICmdLineSearcher> searchers = new List<ICmdLineSearcher>();

        /// <summary>The registered searchers, in registration order.</summary>
        public static IReadOnlyList<ICmdLineSearcher> Searchers => searchers;

        public static void RegisterVerticalContentSearcher(ICmdLineSearcher searcher)
        {
            if (searcher != null && !searchers.Contains(searcher)) searchers.Add(searcher);
        }

        public static void UnRegisterVerticalContentSearcher(ICmdLineSearcher searcher)
        {
            searchers.Remove(searcher);
        }
    }
}
