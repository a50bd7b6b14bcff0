using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// The product's folder variables (%RoamableRootFolder%, %LocalRootFolder%,
    /// %AllUsersRootFolder%, %InstallFolder%): Expand puts the product's folders in place of
    /// them, Encode puts them in place of the product's folders. The folders are read from the
    /// product's registry key on each call.
    /// </summary>
    public class ProductEnvVars
    {
        private readonly ProductInfo _prodInfo;

        public ProductEnvVars(ProductInfo prodInfo)
        {
            _prodInfo = prodInfo;
        }

        private IList<KeyValuePair<string, string>> GetFolders()
        {
            var folders = new List<KeyValuePair<string, string>>();
            string root = _prodInfo.m_regRootKey;
            Add(folders, "%RoamableRootFolder%", () => MigUtil.GetRoamableRootFolder(root));
            Add(folders, "%LocalRootFolder%", () => MigUtil.GetLocalRootFolder(root));
            Add(folders, "%AllUsersRootFolder%", () => MigUtil.GetAllUsersFolder(root));
            Add(folders, "%InstallFolder%", () => _prodInfo.m_installDir ?? MigUtil.GetAppInstallDir(root));
            return folders;
        }

        private static void Add(IList<KeyValuePair<string, string>> folders, string name, Func<string> read)
        {
            string folder = null;
            try
            {
                folder = read();
            }
            catch (Exception)
            {
            }
            if (!string.IsNullOrEmpty(folder))
                folders.Add(new KeyValuePair<string, string>(name, folder));
        }

        public string Expand(string path)
        {
            if (string.IsNullOrEmpty(path) || !path.Contains("%"))
                return path;

            foreach (var folder in GetFolders())
            {
                int pos;
                while ((pos = path.IndexOf(folder.Key, StringComparison.OrdinalIgnoreCase)) >= 0)
                    path = path.Substring(0, pos) + folder.Value + path.Substring(pos + folder.Key.Length);
            }
            return Environment.ExpandEnvironmentVariables(path);
        }

        public string Encode(string path)
        {
            if (string.IsNullOrEmpty(path))
                return path;

            // The longest folder that starts the path wins, so a folder inside another is kept.
            KeyValuePair<string, string> best = new KeyValuePair<string, string>(null, null);
            foreach (var folder in GetFolders())
            {
                if (path.StartsWith(folder.Value, StringComparison.OrdinalIgnoreCase)
                    && (best.Value == null || folder.Value.Length > best.Value.Length))
                    best = folder;
            }
            if (best.Key == null)
                return path;
            return best.Key + path.Substring(best.Value.Length);
        }
    }
}
