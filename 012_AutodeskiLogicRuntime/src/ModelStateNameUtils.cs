/*
 * Wraps the server's LanguageTools to recognise the primary model state name in any language, map
 * it to the current language's string, and build an expression that reads that string in a
 * captured rule. The constructor caches LanguageTools and the major release number, while the
 * current primary name is read from LanguageTools on each call.
 */
using Inventor;
using static Autodesk.iLogic.Runtime.StackTraceUtil;

namespace Autodesk.iLogic.Runtime
{
    public class ModelStateNameUtils
    {
        private readonly int _majorRelease;
        private readonly LanguageTools _languageTools;

        public ModelStateNameUtils(InventorServer server)
        {
            _languageTools = server.LanguageTools;
            _majorRelease = server.SoftwareVersion.Major;
        }

        public bool IsPrimaryModelStateName(string name)
        {
            // Null or empty names return false before LanguageTools is asked.
            return !string.IsNullOrEmpty(name) && _languageTools.IsValidPrimaryModelState(name);
        }

        public string CurrentPrimaryModelStateName => _languageTools.CurrentPrimaryModelStateString;
        
        public string GetLocalizedName(string name)
        {
            // Any name accepted as primary becomes the current-language string; other names come
            // back unchanged.
            return IsPrimaryModelStateName(name) ? _languageTools.CurrentPrimaryModelStateString : name;
        }

        /// <summary>
        /// Only an exact match with the current-language primary string yields an expression;
        /// release 26 reads the first model state's name, and other releases read LanguageTools.
        /// Any other name returns null.
        /// </summary>
        public string GetExpressionForCapture(string name)
        {
            if (name == _languageTools.CurrentPrimaryModelStateString)
            {
                if (_majorRelease == 26)
                    return "ThisDoc.Document.ComponentDefinition.ModelStates(1).Name";
                else
                    return "ThisServer.LanguageTools.CurrentPrimaryModelStateString";
            }
            return null;
        }

        /// <summary>
        /// An Application reports its language code directly; other servers derive a culture name
        /// from their Locale.
        /// </summary>
        internal static string GetLanguageCode(InventorServer server) {
            if (server is Application app) {
                return app.LanguageCode;
            } else {
                return new System.Globalization.CultureInfo(server.Locale).Name;
            }
        }
    }
}
