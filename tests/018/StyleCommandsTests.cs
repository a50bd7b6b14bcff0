/*
 * Checks that the style browser's help command, run while the host prompt waits for input, prints
 * the StylesBrowserPalette help topic.
 */
using System;
using System.IO;
using Autodesk.Aec.Windows.Data;
using Xunit;

namespace Tests.P018
{
    public class StyleCommandsTests
    {
        /// <summary>Runs the action while the host's prompt waits for input (what it prints is captured).</summary>
        private sealed class ActingReader : TextReader
        {
            private Action action;
            public ActingReader(Action action) { this.action = action; }
            /// <summary>
            /// Acts on the first read only, then returns null, which a TextReader uses to signal
            /// end of input, so the prompt stops.
            /// </summary>
            public override string ReadLine() { action?.Invoke(); action = null; return null; }
        }

        [Fact]
        public void HelpCommandOpensTheStyleBrowserTopic()
        {
            // Reset clears host state left by other tests before the prompt runs.
            CadHost.Host.Reset();
            var help = new HelpCommand();
            var output = new StringWriter();
            CadHost.Host.RunPrompt(new ActingReader(() => { if (help.CanExecute(null)) help.Execute(null); }), output, false);
            Assert.Contains("Help topic: StylesBrowserPalette", output.ToString());
        }
    }
}
