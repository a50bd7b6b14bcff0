// Example for part 025: compiles a three-line C# rule whose Main sets a value, runs it through ExecCodeHere with a
// small host object, and prints the value. Run from the repo root after the build:
//   MONO_PATH=out csharp -r:out/040_AutodeskiLogicInterfaces.dll -r:out/025_AutodeskiLogicExec.dll examples/025_rule.cs
using System;
using System.Collections.Generic;
using Autodesk.iLogic.Exec;
using Autodesk.iLogic.Interfaces;

class ExampleHost : IRulesHost, IErrorList
{
    public bool IsCSharpRule => true;
    public IList<string> ReferencedDllNames { get; } = new List<string>();
    public IList<string> ExternalSourceFiles { get; } = new List<string>();
    public bool ShowCompilerErrors => true;
    public IErrorList GetErrorList() => this;
    public string CompileErrorDialogTitle(string ruleName) => "Errors in rule " + ruleName;
    public int GetUserLineNum(int compiledLine) => compiledLine;
    public void SetCompilerMessages(string errors, string warnings, string title) => Console.Write(errors);
    public void FinishRuleExecution() => Console.WriteLine("Rule finished.");
    public void SetSource(RuleSourceType sourceType, string sourceName) { }
    public void AddErrorMessage(int line, int column, bool isWarning, string errorNumber, string errorText) { }
}

string rule =
    "public class AnswerRule : Autodesk.iLogic.Interfaces.IRuleInterface {\n" +
    "  public void SetHost(Autodesk.iLogic.Interfaces.IRulesHost host) { } public void RuleParametersInit() { } public void RuleParametersOutput() { }\n" +
    "  public void Main() { System.AppDomain.CurrentDomain.SetData(\"Answer\", 6 * 7); } }\n";
var exec = new AppDomExec { HostInterface = new ExampleHost() };
string assemblyName = exec.CompileCodeInOtherDomain(AppDomain.CurrentDomain, "Rule1", rule, true);
// ExecCodeInOtherDomain hands the assembly's name to a fresh AppDomExec and runs ExecCodeHere there.
exec.ExecCodeInOtherDomain(AppDomain.CurrentDomain, assemblyName);
Console.WriteLine("Answer = " + AppDomain.CurrentDomain.GetData("Answer"));
string none = exec.CompileCodeInOtherDomain(AppDomain.CurrentDomain, "Broken", "public class X {\n int a = ;\n}\n", true);
