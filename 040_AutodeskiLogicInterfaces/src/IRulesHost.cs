using System.Collections.Generic;

namespace Autodesk.iLogic.Interfaces
{
    /// <summary>
    /// The rules engine as the compiled rule and its compiler see it: the rule's language and what it
    /// references, where compiler messages go, and the call after a rule has run.
    /// </summary>
    public interface IRulesHost
    {
        /// <summary>True when the rule is C# code, false when it is VB.</summary>
        bool IsCSharpRule { get; }

        /// <summary>The assemblies the rule names (file names or full assembly names).</summary>
        IList<string> ReferencedDllNames { get; }

        /// <summary>The source files compiled together with the rule.</summary>
        IList<string> ExternalSourceFiles { get; }

        bool ShowCompilerErrors { get; }

        IErrorList GetErrorList();

        string CompileErrorDialogTitle(string ruleName);

        /// <summary>The line of the user's rule text that a line of the compiled source stands for.</summary>
        int GetUserLineNum(int compiledLine);

        void SetCompilerMessages(string errors, string warnings, string title);

        void FinishRuleExecution();
    }
}
