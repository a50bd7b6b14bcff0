/*
 * Looks up localized strings from a resource table embedded in the running assembly. The static
 * helper builds a fresh manager for each lookup and returns the string. If the lookup throws, it
 * shows a message box formatted from the "ID_ERR_STR" entry and then rethrows.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace Autodesk.Aec.Building.SubscriptionUtilities.AecbDuctTransitionUtility
{
    internal class AecbRmAecbDuctTransitionUtility : ResourceManager
    {
        /// <summary>
        /// The base name and the executing assembly passed below together locate the embedded
        /// resources, so this name must match the resource path of that table.
        /// </summary>
        private const string sBaseName = "Autodesk.Aec.Building.SubscriptionUtilities.AecbDuctTransitionUtility.AecbDuctTransitionUtilityApp";

        public AecbRmAecbDuctTransitionUtility() : base(sBaseName, Assembly.GetExecutingAssembly())
        {
        }

        /// <summary>
        /// Helper since we are always loading from embedded strings
        /// </summary>
        /// <param name="idResource">The ID of the resource</param>
        /// <returns>The String from the resource file</returns>
        public static string AECSTR(string idResource)
        {
            // Nothing is cached, so a new manager is built for every call.
            AecbRmAecbDuctTransitionUtility resMan = new AecbRmAecbDuctTransitionUtility();
            string strReturn = string.Empty;
            try
            {
                // If the id is absent, GetString returns null rather than the empty default.
                strReturn = resMan.GetString(idResource);
            }
            catch (ArgumentNullException e)
            {
                MessageBox.Show(string.Format(resMan.GetString("ID_ERR_STR"), e.Message));
                // Rethrowing with a bare throw keeps the original stack trace, so callers still
                // see the failure after the user is told.
                throw;
            }
            catch (System.InvalidOperationException e)
            {
                MessageBox.Show(string.Format(resMan.GetString("ID_ERR_STR"), e.Message));
                throw;
            }
            catch (MissingManifestResourceException e)
            {
                MessageBox.Show(string.Format(resMan.GetString("ID_ERR_STR"), e.Message));
                throw;
            }
            return strReturn;
        }
    }
}
