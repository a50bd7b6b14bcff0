using System.Xml;

namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// Wraps one profile storage XML file; Parse must run before any other member, since XmlDoc is
    /// null until then.
    /// </summary>
    public class ProfileStorageFileParser
    {
        #region "Profile/Name Constants"
        public const string XPath_Name = @"Profile/Name";
        #endregion
        #region "Profile/Description Constants"
        public const string XPath_Description = @"Profile/Description";
        #endregion
        #region "Profile/StorageRoot Constants"
        public const string XPath_StorageRoot = @"Profile/StorageRoot";
        #endregion
        #region "ToolPaletteScheme Constants"
        public const string Node_ToolPaletteScheme = "ToolPaletteScheme";
        #endregion
        #region "AuthorPaletteScheme Constants"
        public const string Node_AuthorPaletteScheme = "AuthorPaletteScheme";
        #endregion
        #region "Profile/StorageRoot/AcApData/AdUiTools Constants"
        public const string XPath_AdUiTools = @"Profile/StorageRoot/AcApData/AdUiTools";
        #endregion
        #region "ToolsInfo Constants"
        public const string ToolsInfoNode = "ToolsInfo";
        #endregion
        #region "StartupInfo Constants"
        public const string StartupInfoNode = "StartupInfo";
        #endregion
        #region "Profile/StorageRoot/AcApData/AdUiTools/ToolsInfo/Tool (Material browser) Constants"
        /// <summary>
        /// Selects the MaterialBrowserPaletteSet element only under the Tool whose CLSID attribute
        /// matches exactly; the match is case-sensitive, as in any XPath string comparison.
        /// </summary>
        public const string XPath_MaterailBrowser = @"Profile/StorageRoot/AcApData/AdUiTools/ToolsInfo/Tool[@CLSID='{9278AB26-9620-4FC2-87F1-E4C1187D2EEA}']/MaterialBrowserPaletteSet";
        #endregion

        /// <summary>
        /// Storage file being parsed
        /// </summary>
        public string StorageFile { get; set; }

        /// <summary>
        /// XmlDocument from parsed StorageFile
        /// </summary>
        public XmlDocument XmlDoc { get; private set; }

        /// <summary>
        /// Creates a ProfileStorageFileParser.
        /// </summary>
        /// <param name="storageFileFullPath">
        /// Full path to the storage file to be parsed.
        /// </param>
        public ProfileStorageFileParser(string storageFileFullPath)
        {
            this.StorageFile = storageFileFullPath;
        }

        /// <summary>
        /// Parses the StorageFile.
        /// </summary>
        public void Parse()
        {
            this.XmlDoc = new XmlDocument();
            // Load throws on a missing or malformed file, leaving XmlDoc as an empty document
            // rather than null.
            this.XmlDoc.Load(this.StorageFile);
        }

        /// <summary>
        /// Saves any changes made to the XML file.
        /// </summary>
        public void Save()
        {
            // Writes back to the same path it was loaded from, overwriting the original file.
            this.XmlDoc.Save(this.StorageFile);
        }

        /// <summary>
        /// Gets/sets the Profile name in the storage file.
        /// </summary>
        public string ProfileName {
            get {
                // Throws NullReferenceException if the file has no Profile/Name node; the setter
                // below edits only an existing node and never creates one.
                return this.XmlDoc.SelectSingleNode(XPath_Name).InnerText;
            }
            set {
                this.XmlDoc.SelectSingleNode(XPath_Name).InnerText = value;
            }
        }

        /// <summary>
        /// Gets/sets the Profile description in the storage file.
        /// </summary>
        public string ProfileDescription {
            get {
                // Same rule as ProfileName: a missing Profile/Description node throws rather than
                // returning empty.
                return this.XmlDoc.SelectSingleNode(XPath_Description).InnerText;
            }
            set {
                this.XmlDoc.SelectSingleNode(XPath_Description).InnerText = value;
            }
        }

        /// <summary>
        /// Returns the StorageRoot section of the parsed StorageFile
        /// </summary>
        public XmlNode StorageRootSection {
            get {
                return this.XmlDoc.SelectSingleNode(XPath_StorageRoot);
            }
        }

        /// <summary>
        /// Returns the Material Browser section of the parsed StorageFile
        /// </summary>
        public XmlNode MaterailBrowserSection {
            get {
                // Returns null when the matching Tool or its MaterialBrowserPaletteSet child is
                // absent.
                return this.XmlDoc.SelectSingleNode(XPath_MaterailBrowser);
            }
        }

        /// <summary>
        /// Returns the AcApData/AdUiTools section of the parsed StorageFile
        /// </summary>
        public XmlNode AcApDataSection {
            get {
                // Unlike GetAcApDataSection, this never creates the node and returns null when it
                // is missing.
                return this.XmlDoc.SelectSingleNode(XPath_AdUiTools);
            }
        }

        /// <summary>
        /// Gets the Profile/StorageRoot/AcApData/AdUiTools section 
        /// of the stored storage file, creating it if it doesn't already exist.
        /// </summary>
        /// <returns>
        /// The Profile/StorageRoot/AcApData/AdUiTools section of the stored
        /// storage file, or null if the Profile/StorageRoot section is missing.
        /// </returns>
        public XmlNode GetAcApDataSection()
        {
            XmlNode retval = this.XmlDoc.SelectSingleNode(XPath_AdUiTools);
            if (null != retval) {
                return retval; // AdUiTools node exists
            }

            // AdUiTools can only be created beneath an existing StorageRoot, so its absence ends
            // the attempt.
            XmlNode storageRootNode = this.XmlDoc.SelectSingleNode(XPath_StorageRoot);
            if (null == storageRootNode) {
                return null; // This shouldn't happen... but be graceful
            }

            XmlNode acApDataNode = storageRootNode.SelectSingleNode("AcApData");
            if (null == acApDataNode) {
                // A missing AcApData parent is created first so AdUiTools always has somewhere to
                // hang.
                acApDataNode = this.XmlDoc.CreateElement("AcApData");
                storageRootNode.AppendChild(acApDataNode);
            }

            // Create AdUiTools node
            retval = this.XmlDoc.CreateElement("AdUiTools");
            // The new node exists only in memory until Save is called.
            acApDataNode.AppendChild(retval);
            return retval;
        }
    }
}
