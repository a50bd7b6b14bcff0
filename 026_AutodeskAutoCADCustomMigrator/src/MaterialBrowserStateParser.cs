using System.Collections.Generic;
using System.Xml;

namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// Reads and changes the material browser's state, an XML text kept in the profile storage
    /// file: its user libraries are the Library elements (Path attribute) under UserLibraries.
    /// </summary>
    public class MaterialBrowserStateParser
    {
        private const string UserLibrariesNode = "UserLibraries";
        private const string LibraryNode = "Library";
        private const string PathAttribute = "Path";

        public XmlDocument XmlDoc { get; private set; }

        public void Parse(string state)
        {
            XmlDoc = new XmlDocument();
            XmlDoc.LoadXml(state);
        }

        /// <summary>
        /// The user libraries in document order; setting them replaces the listed libraries in XmlDoc.
        /// </summary>
        public List<UserMatLibEntry> UserLibraries
        {
            get
            {
                var libs = new List<UserMatLibEntry>();
                XmlNode libsNode = XmlDoc.DocumentElement.SelectSingleNode(UserLibrariesNode);
                if (libsNode == null)
                    return libs;
                foreach (XmlNode lib in libsNode.SelectNodes(LibraryNode))
                {
                    XmlAttribute path = lib.Attributes[PathAttribute];
                    libs.Add(new UserMatLibEntry(path == null ? string.Empty : path.Value));
                }
                return libs;
            }
            set
            {
                XmlNode libsNode = XmlDoc.DocumentElement.SelectSingleNode(UserLibrariesNode);
                if (libsNode == null)
                {
                    libsNode = XmlDoc.CreateElement(UserLibrariesNode);
                    XmlDoc.DocumentElement.AppendChild(libsNode);
                }
                libsNode.RemoveAll();
                if (value == null)
                    return;
                foreach (UserMatLibEntry entry in value)
                {
                    XmlElement lib = XmlDoc.CreateElement(LibraryNode);
                    lib.SetAttribute(PathAttribute, entry.Path);
                    libsNode.AppendChild(lib);
                }
            }
        }
    }
}
