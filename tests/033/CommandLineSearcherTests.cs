/*
 * Checks the command-line searcher registered under the key "MEP" against a drawing given as text.
 * Open resets the host, loads the drawing and the extension assembly, then takes that searcher out
 * of VerticalContentSearcherRegister. The tests read what it lists at the prompt and through
 * GetNameValueCollection, and the command string a chosen entry produces. The last test checks
 * that Terminate removes the searcher from the register.
 */
using System.Collections.Generic;
using System.Linq;
using AecbExtendCommandLine;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ViewModel.CommandLine;
using CadHost;
using Xunit;

namespace Tests.P033
{
    /// <summary>The "MEP" searcher, at the prompt and through its listing.</summary>
    public class CommandLineSearcherTests
    {
        /// <summary>
        /// Each line is a handle, a class, then Key=Value pairs, with Owner naming the handle of
        /// the containing dictionary. Tray1 carries SystemDomain=CableTray and Wire1 none, and the
        /// listing test expects them under different electrical categories. Damper1 has a PartType
        /// and Plain1 does not.
        /// </summary>
        private const string Drawing =
            "5 DBDictionary Key=*NOD\n" +
            "30 DBDictionary Owner=5 Key=AECB_DUCT_SYSTEM_DEFINITIONS\n" +
            "31 DuctSystemDefinition Owner=30 Key=Supply\n" +
            "50 DBDictionary Owner=5 Key=AECB_ELECTRICAL_SYSTEM_DEFINITIONS\n" +
            "51 ElectricalSystemDefinition Owner=50 Key=Tray1 SystemDomain=CableTray\n" +
            "52 ElectricalSystemDefinition Owner=50 Key=Wire1\n" +
            "60 DBDictionary Owner=5 Key=AECB_MVPART_STYLES\n" +
            "61 MultiViewPartStyle Owner=60 Key=Damper1 PartType=Damper\n" +
            "62 MultiViewPartStyle Owner=60 Key=Plain1\n" +
            "70 DBDictionary Owner=5 Key=AECB_DEVICE_STYLES\n" +
            "71 DictionaryRecord Owner=70 Key=Standard\n" +
            "72 DictionaryRecord Owner=70 Key=Receptacle\n";

        private static ICmdLineSearcher Open()
        {
            Host.Reset();
            Host.OpenDrawingText(Drawing);
            Host.Load(typeof(AecbExtendCommandLineApp).Assembly);
            // Single fails the test if loading left no searcher with that key, or more than one.
            return VerticalContentSearcherRegister.Searchers.Single(s => s.GetSearcherKey() == "MEP");
        }

        private static List<NameValuePair> List(ICmdLineSearcher searcher) => searcher.GetNameValueCollection().ToList();

        [Fact]
        public void AWordOfADuctSystemListsItAtThePromptAndChoosingItRunsDuctAdd()
        {
            Open();
            // The two inputs are typed in order: the partial word "Supp", then "1" to choose the
            // first listed match.
            var output = Host.Run("Supp", "1");
            Assert.Contains("MEP - ", output);
            Assert.Contains("1. Duct System : Supply", output);
            Assert.Contains("DUCTADD: DuctSystem \"Supply\"", output);
        }

        [Fact]
        public void SystemsAndStylesAreListedByCategoryWithTheirFilters()
        {
            var searcher = Open();
            var names = List(searcher).Select(p => p.Name).ToList();
            Assert.Contains("Duct System : Supply", names);
            Assert.Contains("Flexible Duct System : Supply", names);
            Assert.Contains("Cable Tray System : Tray1", names);
            // Each electrical system definition appears under exactly one of the two electrical
            // categories. Among device styles, Standard is left out while Receptacle is listed.
            Assert.DoesNotContain("Cable Tray System : Wire1", names);
            Assert.Contains("Wire System : Wire1", names);
            Assert.DoesNotContain("Wire System : Tray1", names);
            Assert.Contains("Device Style : Receptacle", names);
            Assert.DoesNotContain("Device Style : Standard", names);
            Assert.Contains("Multi-view Part Type : Damper", names);
            // A part style with a PartType is listed by that type (Damper); one without falls back
            // to its own key (Plain1).
            Assert.Contains("Multi-view Part Type : Plain1", names);

            var supply = List(searcher).First(p => p.Name == "Duct System : Supply");
            // The hint item built from a listed name and value yields the command string run when
            // that entry is chosen, ending with the system name Supply.
            Assert.Equal("\u0003\u0003_DUCTADD _SYSTEM Supply", searcher.CreateHintItem(supply.Name, supply.Value).GetCommandExecutableString());
        }

        [Fact]
        public void TerminateUnregistersTheSearcher()
        {
            Open();
            IExtensionApplication app = new AecbExtendCommandLineApp();
            app.Terminate();
            // Initialize runs in finally so the searcher is registered again even if the assertion
            // fails, leaving the shared register as the other tests expect.
            try { Assert.DoesNotContain(VerticalContentSearcherRegister.Searchers, s => s.GetSearcherKey() == "MEP"); }
            finally { app.Initialize(); }
        }
    }
}
