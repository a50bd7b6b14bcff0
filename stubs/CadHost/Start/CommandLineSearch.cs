// Part of the host stand-in (not the real host): the command line's content search, and the building-design
// layer's add commands that its hints run. A typed word that is no command is offered to the registered
// searchers (VerticalContentSearcherRegister); the pairs whose name holds the word are listed under each
// searcher's key, numbered; typing a number chooses that hint: its command string runs as typed input.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.ViewModel.CommandLine;

namespace CadHost
{
    public static partial class Host
    {
        /// <summary>Lists the searchers' hints that match the word; false when none does.</summary>
        private static bool OfferToSearchers(string word)
        {
            var hints = new List<KeyValuePair<ICmdLineSearcher, NameValuePair>>();
            foreach (var searcher in new List<ICmdLineSearcher>(VerticalContentSearcherRegister.Searchers))
            {
                IEnumerable<NameValuePair> pairs;
                try { pairs = searcher.GetNameValueCollection(); }
                catch (System.Exception e)
                {
                    var inner = Inner(e);
                    if ((inner is System.IO.FileNotFoundException || inner is TypeLoadException) && inner.Message.Contains("Presentation"))
                        Write("The searcher " + searcher.GetSearcherKey() + " reaches WPF code, which does not run under the host stand-in (" + inner.Message + ")\n");
                    else Write("; error: " + searcher.GetType().FullName + ": " + inner.Message + "\n");
                    continue;
                }
                if (pairs == null) continue;
                bool header = false;
                foreach (var pair in pairs)
                {
                    if (pair.Name == null || pair.Name.IndexOf(word, StringComparison.OrdinalIgnoreCase) < 0) continue;
                    if (!header) { Write(searcher.GetSearcherKey() + " - " + searcher.GetSearcherName() + ":\n"); header = true; }
                    hints.Add(new KeyValuePair<ICmdLineSearcher, NameValuePair>(searcher, pair));
                    Write("  " + hints.Count + ". " + pair.Name + "\n");
                }
            }
            if (hints.Count == 0) return false;

            WritePrompt("Choose a hint [1-" + hints.Count + "] or <Enter>: ");
            var answer = ReadLine();
            if (answer == null || !int.TryParse(answer.Trim(), out int n) || n < 1 || n > hints.Count) return true;
            var chosen = hints[n - 1];
            var item = chosen.Key.CreateHintItem(chosen.Value.Name, chosen.Value.Value);
            if (item == null) return true;
            // Leading Ctrl+C characters cancel a running command, as at the host's command line.
            var command = (item.GetCommandExecutableString() ?? "").TrimStart('\u0003').Trim();
            if (command.Length > 0) Execute(command);
            return true;
        }

        /// <summary>The building-design layer's add commands that hints run, with the key of the style kind they
        /// place (as the layer's Utility.SetAecEntityAddDefaultStyle takes it).</summary>
        private static readonly Dictionary<string, string> addCommands = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "WALLADD", "WallStyle" }, { "SLABADD", "SlabStyle" }, { "STAIRADD", "StairStyle" }, { "SPACEADD", "SpaceStyle" },
            { "CURTAINWALLADD", "CurtainWallStyle" }, { "ROOFSLABADD", "RoofSlabStyle" }, { "COLUMNADD", "ColumnStyle" },
            { "BEAMADD", "BeamStyle" }, { "BRACEADD", "BraceStyle" }, { "RAILINGADD", "RailingStyle" }, { "DOORADD", "DoorStyle" },
            { "WINDOWADD", "WindowStyle" }, { "WINDOWCORNERADD", "CornerWindowStyle" }, { "DOORWINASSEMBLYADD", "DoorWinAssemblyStyle" },
            { "SCHEDULEADD", "ScheduleTableStyle" }, { "MVBLOCKADD", "MvBlockDefinition" }, { "DIMADD", "AecDimensionStyle" },
            { "ZONEADD", "ZoneStyle" }, { "AECPOLYGONADD", "AecPolygonStyle" }, { "MASKADD", "MaskDefinition" },
            { "DUCTADD", "DuctSystem" }, { "DUCTFITTINGADD", "DuctFittingSystem" }, { "DUCTFLEXADD", "DuctFlexSystem" },
            { "AECBPIPEADD", "PipeSystem" }, { "PIPEFITTINGADD", "PipeFittingSystem" }, { "PIPEFLEXADD", "PipeFlexSystem" },
            { "PLUMBINGLINEADD", "PlumbingSystem" }, { "SLINEADD", "SLINESystem" }, { "DEVICEADD", "DeviceStyle" },
            { "PANELADD", "PanelStyle" }, { "PLUMBINGFITTINGADD", "PlumbingFittingStyle" }, { "SYMBOLADD", "SymbolStyle" },
            { "CABLETRAYADD", "CableTraySystem" }, { "CABLETRAYFITTINGADD", "CableTrayFittingSystem" }, { "CONDUITADD", "ConduitSystem" },
            { "CONDUITFITTINGADD", "ConduitFittingSystem" }, { "WIREADD", "WireSystem" }, { "MVPARTADD", "MvPartType" },
        };

        /// <summary>An add command of the building-design layer: its _STyle/_SYstem/_TYpe option makes the named
        /// style the default of its kind; it then reports the style it places with. The stand-in draws nothing.</summary>
        private static bool RunAddCommand(string name)
        {
            if (!addCommands.TryGetValue(name, out var key)) return false;
            WritePrompt("Insertion point or [STyle/SYstem/TYpe]: ");
            var answer = (ReadLine() ?? "").Trim();
            var words = answer.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 2 && Array.IndexOf(new[] { "STYLE", "SYSTEM", "TYPE" }, words[0].TrimStart('_').ToUpperInvariant()) >= 0)
                Autodesk.Aec.Arch.DatabaseServices.Utility.SetAecEntityAddDefaultStyle(key, words[1].Trim());
            var style = Autodesk.Aec.Arch.DatabaseServices.Utility.GetAecEntityAddDefaultStyle(key);
            Write(name.ToUpperInvariant() + ": " + key + " \"" + (style ?? "Standard") + "\" (the host stand-in places no object).\n");
            return true;
        }
    }
}
