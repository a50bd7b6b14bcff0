// Stand-in for the second CAD host's LanguageTools: not the real host.
using System.Collections.Generic;

namespace Inventor
{
    /// <summary>The localized name of the primary model state, and the names accepted for it.</summary>
    public class LanguageTools
    {
        public string CurrentPrimaryModelStateString { get; set; } = "Primary";

        /// <summary>Other-language names that also stand for the primary state.</summary>
        public List<string> OtherPrimaryModelStateStrings { get; } = new List<string>();

        public bool IsValidPrimaryModelState(string Name)
        {
            return Name == CurrentPrimaryModelStateString || OtherPrimaryModelStateStrings.Contains(Name);
        }
    }
}
