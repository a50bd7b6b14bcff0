using System;
using System.Globalization;
using Autodesk.AutoCAD.AcZipInterface;

namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// One installed release of a product, as read from its registry key
    /// (see MigUtil.GetProductInfoFromRegistryString), plus what a migration needs of it.
    /// </summary>
    public class ProductInfo
    {
        public enum MigrationType
        {
            User = 0,
            Machine = 1
        }

        public string m_product;
        public string m_version;
        public double m_dVersion;
        public string m_productId;
        public string m_productTag;
        public string m_productName;
        public string m_displayName;
        public string m_languagefolder;
        public string m_languageTag;
        public string m_regRootKey;
        public string m_installDir;

        public MigrationType m_migrationType = MigrationType.User;

        /// <summary>Archive that a machine migration packs the files into or unpacks them from.</summary>
        public ZipInterface zipInt;

        /// <summary>Registry nodes of a machine migration, held in memory instead of the registry.</summary>
        public MigrationDataFile dataFile = new MigrationDataFile();

        private ProductEnvVars _envVars;

        public ProductEnvVars EnvVars
        {
            get
            {
                if (_envVars == null)
                    _envVars = new ProductEnvVars(this);
                return _envVars;
            }
        }

        public bool isAcad
        {
            get { return idEquals("ACAD"); }
        }

        public bool isLT
        {
            get { return idEquals("ACADLT"); }
        }

        public bool idEquals(string productId)
        {
            return string.Compare(m_productId, productId, true, CultureInfo.InvariantCulture) == 0;
        }

        /// <summary>
        /// The node of a machine migration's data file with this name, or null.
        /// </summary>
        public RegEntry GetRegEntryFromFile(string nodeName)
        {
            foreach (RegEntry entry in dataFile.RegNodes)
            {
                if (string.Compare(entry.NodeName, nodeName, true, CultureInfo.InvariantCulture) == 0)
                    return entry;
            }
            return null;
        }

        // Releases by the version number (the "R" key) that first shipped them.
        private const double RedDeer = 16.0;
        private const double PostRio = 17.0;
        private const double Spago = 17.1;
        private const double Gator = 18.0;
        private const double Hammer = 18.1;
        private const double Jaws = 19.0;
        private const double Ironman = 20.0;
        private const double Omega = 22.0;

        public bool IsBeforeRedDeer() { return m_dVersion < RedDeer; }
        public bool IsBeforePostRio() { return m_dVersion < PostRio; }
        public bool IsBeforeSpago() { return m_dVersion < Spago; }
        public bool IsBeforeGator() { return m_dVersion < Gator; }
        public bool IsBeforeHammer() { return m_dVersion < Hammer; }
        public bool IsBeforeJaws() { return m_dVersion < Jaws; }
        public bool IsBeforeIronman() { return m_dVersion < Ironman; }
        public bool IsBeforeOmega() { return m_dVersion < Omega; }
    }
}
