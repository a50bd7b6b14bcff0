using System.IO;
using Autodesk.Aec.Ifc;
using Autodesk.Aec.Ifc.Common;
using Autodesk.AutoCAD.EditorInput;
using CadHost;
using Xunit;

namespace Tests.P008
{
    public class CommonTests
    {
        [Fact]
        public void IncrementingStringCountsFromRootThenStopsAtUpperLimit()
        {
            // The first value is the bare root; each ++ appends the next count, starting at 2, in
            // parentheses after a space.
            var s = new IncrementingString("Wall");
            Assert.Equal("Wall", s.ToString());
            s++;
            Assert.Equal("Wall (2)", s.ToString());
            s++;
            Assert.Equal("Wall (3)", s.ToString());

            // With these flags the first value already carries its number, with no space or
            // parentheses. Arguments 1 and 2 act as start and upper limit: after Door2, AtEnd is
            // true and a further ++ leaves the value unchanged.
            var t = new IncrementingString("Door", IncrementingString.enFormatStyle.kExcludeRoot | IncrementingString.enFormatStyle.kExcludeParens | IncrementingString.enFormatStyle.kExcludeSpace, 1, 2);
            Assert.Equal("Door1", t.ToString());
            t++;
            Assert.Equal("Door2", t.ToString());
            Assert.True(t.AtEnd());
            t++;
            Assert.Equal("Door2", t.ToString());
        }

        [Fact]
        public void CustomPsetNamesUseTheFirstPrefixAndAcceptBoth()
        {
            // The default name puts ADT_Pset_ before the given name. IsCustomPset also accepts
            // Pset_ADT_ in upper or lower case. With a second argument, ADT_Pset_CommonX does not
            // match Common.
            Assert.Equal("ADT_Pset_Common", Globals.GetDefaultCustomPsetName("Common"));
            Assert.True(Globals.IsCustomPset("pset_adt_Doors"));
            Assert.False(Globals.IsCustomPset("Pset_WallCommon"));
            Assert.True(Globals.IsCustomPset("PSET_ADT_Common", "Common"));
            Assert.False(Globals.IsCustomPset("ADT_Pset_CommonX", "Common"));
        }

        [Fact]
        public void LoggerWritesWarningAndErrorLinesToTheFileSetAtRunTime()
        {
            var path = Path.Combine(Path.GetTempPath(), "p008_" + System.Guid.NewGuid().ToString("N") + ".log");
            try
            {
                AppLogger.SetLogFile(path);
                AppLogger.startEmptyLogging();
                // At level eError the warning is dropped, so the file gets only the two lines
                // written after the level drops to eDebug.
                AppLogger.SeverityLevel = LogSeverity.SeverityLevel.eError;
                AppLogger.LogWarning("dropped at level error");
                AppLogger.SeverityLevel = LogSeverity.SeverityLevel.eDebug;
                AppLogger.LogWarning("w1");
                AppLogger.LogError("e1");
                // Both message stack counts stay 0, so these calls are expected to write to the
                // file only.
                Assert.Equal(0, AppLogger.GetMessageStackWarningCount());
                Assert.Equal(0, AppLogger.GetMessageStackCount());
                var lines = File.ReadAllLines(path);
                Assert.Equal(2, lines.Length);
                // The level is padded to the width of Error, so a warning shows as "Warn " with a
                // trailing space inside the brackets, followed by the text.
                Assert.EndsWith(":Warn ]w1", lines[0]);
                Assert.EndsWith(":Error]e1", lines[1]);
                AppLogger.AppendLogAtBOF(new[] { "header" });
                Assert.Equal("header", File.ReadAllLines(path)[0]);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void ExceptionThatWasNeverThrownIsLogged()
        {
            var path = Path.Combine(Path.GetTempPath(), "p008_" + System.Guid.NewGuid().ToString("N") + ".log");
            try
            {
                AppLogger.SetLogFile(path);
                AppLogger.startEmptyLogging();
                AppLogger.SeverityLevel = LogSeverity.SeverityLevel.eDebug;
                // An exception that was never thrown has no stack trace, and LogException must
                // still write its message as an error line.
                AppLogger.LogException(new System.Exception("not thrown"));
                Assert.Contains(":Error]not thrown", File.ReadAllText(path));
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void FindStrReadBeforeStartEndsTheOutput()
        {
            var path = Path.Combine(Path.GetTempPath(), "p008_" + System.Guid.NewGuid().ToString("N") + ".log");
            try
            {
                AppLogger.SetLogFile(path);
                // ReadLine before any search has run gives null, the value that ends a
                // read-until-null loop.
                Assert.Null(new WinFindStr("").ReadLine());
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void PromptYesNoReadsTheAnswerFromTheHostInput()
        {
            CadHost.Host.Reset();
            // Queue supplies the next answer to the prompt, and Y gives yes.
            CadHost.Host.Queue("Y");
            Assert.Equal(PromptStatus.OK, AcadUi.PromptYesNo("Overwrite?", false, out bool yes));
            Assert.True(yes);
            // A bare Enter takes the default, which is false here.
            CadHost.Host.Queue("\n");
            Assert.Equal(PromptStatus.OK, AcadUi.PromptYesNo("Overwrite?", false, out yes));
            Assert.False(yes);
            // Nothing is queued now, so the prompt is cancelled, and yes is false even though the
            // default is true.
            Assert.Equal(PromptStatus.Cancel, AcadUi.PromptYesNo("Overwrite?", true, out yes));
            Assert.False(yes);
        }
    }
}
