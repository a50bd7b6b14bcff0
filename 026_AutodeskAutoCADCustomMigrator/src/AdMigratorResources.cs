using System.Globalization;
using Autodesk.AutoCAD.CustomMigrator.Properties;

namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// The migrator's localized strings (Properties/Resources.resx), in the current UI culture.
    /// </summary>
    public class AdMigratorResources
    {
        public string GetString(string name)
        {
            return Resources.ResourceManager.GetString(name, CultureInfo.CurrentUICulture);
        }
    }
}
