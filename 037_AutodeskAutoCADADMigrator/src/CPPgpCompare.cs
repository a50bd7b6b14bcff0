using System;
using System.Collections.Generic;
using System.IO;

namespace Autodesk.AutoCAD.ADMigrator
{
    /// <summary>
    /// Compare 2 command alias (.pgp) files: each alias, without regard to case, by the command it
    /// stands for. Lines starting with ';' are comments; a line without a comma defines nothing.
    /// </summary>
    public class CPPgpCompare : ICompare
    {
        private string m_baseLocation;
        private string m_refLocation;

        private CPPgpCompareResult m_result;

        public CPPgpCompare(string basePgp, string refPgp)
        {
            if (!File.Exists(basePgp) || !File.Exists(refPgp))
            {
                throw new FileNotFoundException("the pgp file not exists");
            }
            m_baseLocation = basePgp;
            m_refLocation = refPgp;

            m_result = new CPPgpCompareResult(basePgp, refPgp);
        }

        #region ICompare 成员

        public ICompareResult Compare()
        {
            Dictionary<string, string> baseAliases = readAliases(m_baseLocation);
            Dictionary<string, string> refAliases = readAliases(m_refLocation);
            foreach (KeyValuePair<string, string> alias in baseAliases)
            {
                string refCommand;
                if (!refAliases.TryGetValue(alias.Key, out refCommand))
                    m_result.m_removedAliases.Add(alias.Key + "," + alias.Value);
                else if (refCommand != alias.Value)
                    m_result.m_differentAliases.Add(new string[] { alias.Key, alias.Value, refCommand });
            }
            foreach (KeyValuePair<string, string> alias in refAliases)
            {
                if (!baseAliases.ContainsKey(alias.Key))
                    m_result.m_addedAliases.Add(alias.Key + "," + alias.Value);
            }
            return m_result;
        }

        #endregion

        /// <summary>
        /// Alias to its definition, in file order; a later line for the same alias replaces the earlier.
        /// </summary>
        private static Dictionary<string, string> readAliases(string pgpFile)
        {
            Dictionary<string, string> aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string rawLine in File.ReadAllLines(pgpFile))
            {
                string line = rawLine.Trim();
                int comma = line.IndexOf(',');
                if (line.StartsWith(";") || comma <= 0)
                    continue;
                aliases[line.Substring(0, comma).Trim()] = line.Substring(comma + 1).Trim();
            }
            return aliases;
        }
    }
}
