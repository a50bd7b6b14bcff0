/*
 * Compiles C# rules with AppDomExec into a given AppDomain, runs them by the returned name, and
 * reads their side effect back from that domain's data. An empty name from
 * CompileCodeInOtherDomain marks a failed compile. The recording host and its captured messages,
 * title and error text then show how the failure was reported. The host doubles as its own error
 * list, so compiler reports and the finish call all land on one object. The last test covers the
 * string packing, source numbering and source hashing helpers on their own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.iLogic.Exec;
using Autodesk.iLogic.Interfaces;
using Xunit;

namespace Tests.P025
{
    /// <summary>A rules host as the engine would hand it in: it records what the compiler and the rule tell it.</summary>
    public class RecordingHost : MarshalByRefObject, IRulesHost, IErrorList
    {
        public bool IsCSharpRule => true;
        public IList<string> ReferencedDllNames { get; } = new List<string>();
        public IList<string> ExternalSourceFiles { get; } = new List<string>();
        public bool ShowCompilerErrors { get; set; } = true;
        public IErrorList GetErrorList() => this;
        public string CompileErrorDialogTitle(string ruleName) => "Rule compile errors in " + ruleName;
        public int GetUserLineNum(int compiledLine) => compiledLine;
        public string Errors, Title;
        public void SetCompilerMessages(string errors, string warnings, string title) { Errors = errors; Title = title; }
        public int Finished;
        public void FinishRuleExecution() => Finished++;
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Entries are "&lt;type&gt; &lt;name&gt;" for a source switch, then "line N" for each
        /// error, in call order, so a test can check which source an error was charged to.
        /// </summary>
        public void SetSource(RuleSourceType sourceType, string sourceName) => Messages.Add(sourceType + " " + sourceName);
        public void AddErrorMessage(int line, int column, bool isWarning, string errorNumber, string errorText) => Messages.Add("line " + line);
    }

    public class RuleExecTests
    {
        /// <summary>
        /// Main stores 6 * 7 = 42 under "Answer" in the data of the AppDomain it runs in, which
        /// lets a test see from outside whether, and where, the rule ran.
        /// </summary>
        private const string Rule =
            "public class AnswerRule : Autodesk.iLogic.Interfaces.IRuleInterface {\n" +
            "  public void SetHost(Autodesk.iLogic.Interfaces.IRulesHost host) { } public void RuleParametersInit() { } public void RuleParametersOutput() { }\n" +
            "  public void Main() { System.AppDomain.CurrentDomain.SetData(\"Answer\", 6 * 7); } }\n";

        [Fact]
        public void ACSharpRuleCompilesOnceAndItsMainRunsThroughTheHost()
        {
            var host = new RecordingHost();
            var exec = new AppDomExec { HostInterface = host };
            string name = exec.CompileCodeInOtherDomain(AppDomain.CurrentDomain, "Rule1", Rule, true);
            Assert.NotEqual("", name);
            // Clears the slot first so that the 42 read next can only come from this run.
            AppDomain.CurrentDomain.SetData("Answer", null);
            exec.ExecCodeInOtherDomain(AppDomain.CurrentDomain, name);
            Assert.Equal(42, AppDomain.CurrentDomain.GetData("Answer"));
            Assert.Equal(1, host.Finished);
            // Compiling the same rule text again is expected to hand back the same name.
            Assert.Equal(name, exec.CompileCodeInOtherDomain(AppDomain.CurrentDomain, "Rule1", Rule, true));
        }

        [Fact]
        public void ARuleCompilesAndRunsInTheAppDomainItIsGiven()
        {
            // The new domain probes the folder of AppDomExec's assembly, so it can load the types
            // the rule and the runner need.
            var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(new Uri(typeof(AppDomExec).Assembly.CodeBase).LocalPath) };
            AppDomain rules = AppDomain.CreateDomain("P025Rules", null, setup);
            try
            {
                var host = new RecordingHost();
                var exec = new AppDomExec { HostInterface = host };
                string name = exec.CompileCodeInOtherDomain(rules, "Rule1", Rule, true);
                exec.ExecCodeInOtherDomain(rules, name);
                // Read from the separate domain, not the current one, so 42 here shows that Main
                // ran where it was sent.
                Assert.Equal(42, rules.GetData("Answer"));
                Assert.Equal(1, host.Finished);
            }
            finally
            {
                AppDomain.Unload(rules);
            }
        }

        [Fact]
        public void AReferenceFoundNowhereIsReportedWhenNoAddinPathIsStored()
        {
            var host = new RecordingHost();
            // A library name that resolves nowhere makes the compile fail with an empty name and
            // error text that names the library.
            host.ReferencedDllNames.Add("P025NoSuchLibrary");
            var exec = new AppDomExec { HostInterface = host };
            Assert.Equal("", exec.CompileCodeInOtherDomain(AppDomain.CurrentDomain, "WithReference", Rule, true));
            Assert.Contains("P025NoSuchLibrary", host.Errors);
        }

        [Fact]
        public void ASyntaxErrorIsReportedWithItsLineAndTheRuleName()
        {
            var host = new RecordingHost();
            var exec = new AppDomExec { HostInterface = host };
            string name = exec.CompileCodeInOtherDomain(AppDomain.CurrentDomain, "Broken", "public class X {\n int a = ;\n}\n", true);
            Assert.Equal("", name);
            Assert.Contains("line 2", host.Messages);
            Assert.Equal("Rule compile errors in Broken", host.Title);
            Assert.Contains("Error on line 2 :", host.Errors);
            // The failing line is also left in the current domain's data under "ErrorLine".
            Assert.Equal(2, AppDomain.CurrentDomain.GetData("ErrorLine"));

            // With errors not shown, a failed compile is expected to throw FormatException instead
            // of returning an empty name.
            host.ShowCompilerErrors = false;
            Assert.Throws<FormatException>(() => exec.CompileCodeInOtherDomain(AppDomain.CurrentDomain, "Broken", "class Y { int b = ; }", true));
        }

        [Fact]
        public void AnErrorInAnExternalSourceFileIsReportedAgainstThatFile()
        {
            var host = new RecordingHost();
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "p025-" + Guid.NewGuid().ToString("N"))).FullName;
            string external = Path.Combine(dir, "P025External.cs");
            // The helper's second line calls a method that is defined nowhere, so the compile
            // error lies in this file.
            File.WriteAllText(external, "class Helper {\n  void M() { undefined(); }\n}\n");
            host.ExternalSourceFiles.Add(external);
            var exec = new AppDomExec { HostInterface = host };
            string twoParts = PartialRulePackager.CombineStrings("using System;\n", Rule);
            Assert.Equal("", exec.CompileCodeInOtherDomain(AppDomain.CurrentDomain, "WithHelper", twoParts, true));
            Assert.Equal(new[] { "ResourceFile " + external, "line 2" }, host.Messages.ToArray());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void UnsafeCodeIsRefusedOnlyWhenTheCheckIsAsked()
        {
            const string unsafeRule = "public class U { public unsafe int M(int* p) { return *p; } }";
            var exec = new AppDomExec { HostInterface = new RecordingHost() };
            // With the check asked for, the pointer method is refused and the name is empty;
            // without the check, the same text compiles.
            Assert.Equal("", exec.CompileCodeInOtherDomain(AppDomain.CurrentDomain, "U", unsafeRule, true));
            Assert.NotEqual("", exec.CompileCodeInOtherDomain(AppDomain.CurrentDomain, "U", unsafeRule, false));
        }

        [Fact]
        public void PackedPartsSourceNumbersAndSourceHashes()
        {
            string packed = PartialRulePackager.CombineStrings("first\npart", "second");
            Assert.True(PartialRulePackager.IsCombinedString(packed));
            Assert.False(PartialRulePackager.IsCombinedString("first"));
            Assert.Equal(new[] { "first\npart", "second" }, PartialRulePackager.SeparateStrings(packed));

            // A number between the base name and ".cs" is the source number, 2 here; without one
            // the number is 0.
            Assert.Equal(2, ExternalSources.GetSourceFileNumber("/tmp/abc.2.cs"));
            Assert.Equal(0, ExternalSources.GetSourceFileNumber("/tmp/abc.cs"));

            var dlls = new List<string> { "System.dll" };
            string hash = RuleSourceHash.Calculate(dlls, new List<string>(), new[] { "a" });
            // Equal inputs give the same 40-character hash. Moving "System.dll" from the first
            // list to the second changes the hash, so which list holds a name counts.
            Assert.Equal(40, hash.Length);
            Assert.Equal(hash, RuleSourceHash.Calculate(new List<string> { "System.dll" }, new List<string>(), new[] { "a" }));
            Assert.NotEqual(hash, RuleSourceHash.Calculate(new List<string>(), new List<string> { "System.dll" }, new[] { "a" }));
        }
    }
}
