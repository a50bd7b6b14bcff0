/*
 * Keeps the one registered searcher in a static field so that unregistering can hand the same
 * instance back to the registry.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ViewModel.CommandLine;

namespace AecbExtendCommandLine
{
    internal class AecbExtendCommandLineService
    {
        private static AecbHintSearcher mSearcher = null;

        public static void RegisterAecbCommandLineSearcher()
        {
            mSearcher = new AecbHintSearcher();
            VerticalContentSearcherRegister.RegisterVerticalContentSearcher(mSearcher);
        }

        public static void UnRegisterAecbCommandLineSearcher()
        {
            // Without a prior registration, or on a second call, there is nothing to remove and
            // nothing happens.
            if (mSearcher != null)
            {
                VerticalContentSearcherRegister.UnRegisterVerticalContentSearcher(mSearcher);
                mSearcher = null;
            }
        }
    }
}
