using System.Linq;
using AecExtendCommandLine;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ViewModel.CommandLine;
using CadHost;
using Xunit;

namespace Tests.P002
{
    /// <summary>The "ACA" searcher at the host stand-in's prompt: a typed word that is no command lists the
    /// drawing's styles whose hint names hold it; a number chooses a hint and runs its command.</summary>
    public class CommandLineSearcherTests
    {
        /// <summary>
        /// Each line is hex handle, class, owner handle and key. *NOD at 5 holds AEC_WALL_STYLES,
        /// with Brick and Concrete, and AEC_WINDOW_STYLES, whose only record is the plain
        /// DictionaryRecord Casement.
        /// </summary>
        private const string Drawing =
            "5 DBDictionary Key=*NOD\n" +
            "20 DBDictionary Owner=5 Key=AEC_WALL_STYLES\n" +
            "21 WallStyle Owner=20 Key=Brick\n" +
            "22 WallStyle Owner=20 Key=Concrete\n" +
            "40 DBDictionary Owner=5 Key=AEC_WINDOW_STYLES\n" +
            "41 DictionaryRecord Owner=40 Key=Casement\n";

        private static void Open()
        {
            Host.Reset();
            Host.OpenDrawingText(Drawing);
            Host.Load(typeof(AecExtendCommandLineApp).Assembly);
        }

        [Fact]
        public void PartOfAWallStyleNameListsItAndChoosingItRunsWallAddWithThatStyle()
        {
            Open();
            // "bri" matches Brick but not Concrete, so answer 1 picks the single hint.
            var output = Host.Run("bri", "1");
            Assert.Contains("ACA - Architecture Styles:\n  1. Wall Style : Brick\n", output);
            Assert.DoesNotContain("Concrete", output);
            Assert.Contains("WALLADD: WallStyle \"Brick\"", output);
            // the style stays the default of the next wall
            Assert.Contains("WALLADD: WallStyle \"Brick\"", Host.Run("WALLADD", ""));
        }

        [Fact]
        public void AStyleKindWhoseCommandLeavesOutTheStyleSetsItAsDefaultFirst()
        {
            Open();
            // One Casement record yields two hints, Window Style and Corner Window Style; answer 2
            // picks the corner one.
            var output = Host.Run("Casem", "2");
            Assert.Contains("1. Window Style : Casement", output);
            Assert.Contains("2. Corner Window Style : Casement", output);
            Assert.Contains("WINDOWCORNERADD: CornerWindowStyle \"Casement\"", output);
        }

        [Fact]
        public void AWordThatMatchesNothingListsNothing()
        {
            Open();
            var output = Host.Run("xyzzy");
            Assert.DoesNotContain("ACA", output);
            Assert.Contains("Unknown command \"XYZZY\"", output);
        }

        [Fact]
        public void TerminateUnregistersTheSearcher()
        {
            Open();
            // Terminate is called on a new instance, yet the host's registration disappears, so
            // the register is static state. Initialize in finally puts the searcher back for later
            // tests.
            Assert.Contains(VerticalContentSearcherRegister.Searchers, s => s.GetSearcherKey() == "ACA");
            IExtensionApplication app = new AecExtendCommandLineApp();
            app.Terminate();
            try
            {
                Assert.DoesNotContain(VerticalContentSearcherRegister.Searchers, s => s.GetSearcherKey() == "ACA");
                Assert.DoesNotContain("Wall Style", Host.Run("Brick"));
            }
            finally { app.Initialize(); }
        }
    }
}
