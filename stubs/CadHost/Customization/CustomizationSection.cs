// Stand-in for the host CAD program's customization section (one .cui/.cuix file): not the real host.
// It reads the file as plain XML (a .cuix as a zip: its first .cui entry) and keeps, in file order,
// the elements named after the menu item and ribbon reference types; each member is read from the
// element's attribute of that name, else from its child element of that name.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml;

namespace Autodesk.AutoCAD.Customization
{
    public class CustomizationSection
    {
        private string m_fileName;
        private bool m_readOnly;
        private bool m_loadPartials;

        public CustomizationSection(string fileName, bool readOnly, bool loadPartials)
        {
            m_fileName = fileName;
            m_readOnly = readOnly;
            m_loadPartials = loadPartials;

            XmlDocument document = load(fileName);
            foreach (XmlElement element in document.GetElementsByTagName("PopMenuItem"))
                PopMenuItems.Add(new PopMenuItem { ElementID = value(element, "ElementID"), Name = value(element, "Name") });
            foreach (XmlElement element in document.GetElementsByTagName("RibbonPanelSourceReference"))
                RibbonPanelSourceReferences.Add(new RibbonPanelSourceReference { PanelId = value(element, "PanelId") });
            foreach (XmlElement element in document.GetElementsByTagName("WSRibbonTabSourceReference"))
            {
                WSRibbonTabSourceReference tab = new WSRibbonTabSourceReference { MenuGroup = value(element, "MenuGroup"), TabId = value(element, "TabId") };
                foreach (XmlElement panel in element.GetElementsByTagName("WSRibbonPanelSourceReference"))
                    tab.PanelReferences.Add(new WSRibbonPanelSourceReference { PanelId = value(panel, "PanelId") });
                WSRibbonTabSourceReferences.Add(tab);
            }
        }

        public List<PopMenuItem> PopMenuItems { get; } = new List<PopMenuItem>();

        public List<RibbonPanelSourceReference> RibbonPanelSourceReferences { get; } = new List<RibbonPanelSourceReference>();

        public List<WSRibbonTabSourceReference> WSRibbonTabSourceReferences { get; } = new List<WSRibbonTabSourceReference>();

        // Customization file format of the stand-in host's release.
        private const int HostMajorVer = 24;
        private const int HostMinorVer = 3;

        /// <summary>Format version of the running host; -1 until a section has been created with no file.</summary>
        public static int CurrMajorVer { get; private set; } = -1;

        public static int CurrMinorVer { get; private set; } = -1;

        /// <summary>An empty section of the running host.</summary>
        public CustomizationSection()
        {
            CurrMajorVer = HostMajorVer;
            CurrMinorVer = HostMinorVer;
        }

        /// <summary>Reads the file with its partial files; their names are the PartialCuiFile elements.</summary>
        public CustomizationSection(string fileName) : this(fileName, false, true)
        {
            foreach (XmlElement element in load(fileName).GetElementsByTagName("PartialCuiFile"))
                PartialCuiFiles.Add(element.InnerText.Trim());
        }

        public List<string> PartialCuiFiles { get; } = new List<string>();

        private static XmlDocument load(string fileName)
        {
            XmlDocument document = new XmlDocument();
            byte[] bytes = File.ReadAllBytes(fileName);
            if (bytes.Length > 1 && bytes[0] == 'P' && bytes[1] == 'K')
            {
                using (ZipArchive archive = new ZipArchive(new MemoryStream(bytes), ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        if (entry.Name.EndsWith(".cui", StringComparison.OrdinalIgnoreCase))
                        {
                            using (Stream stream = entry.Open())
                                document.Load(stream);
                            return document;
                        }
                    }
                }
                throw new InvalidDataException("No .cui entry in " + fileName);
            }
            using (MemoryStream stream = new MemoryStream(bytes))
                document.Load(stream);
            return document;
        }

        private static string value(XmlElement element, string name)
        {
            if (element.HasAttribute(name))
                return element.GetAttribute(name);
            foreach (XmlNode child in element.ChildNodes)
            {
                if (child is XmlElement && child.Name == name)
                    return child.InnerText;
            }
            return null;
        }
    }
}
