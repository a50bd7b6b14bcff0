// Stand-in for the host's data-extraction API (a data-extraction template: the source drawings, what to extract; saved as a
// .dxe file): not the real host. The file is a plain XML of the drawings, flags and the selected types with their
// selected properties.
using System.IO;
using System.Xml;

namespace Autodesk.AutoCAD.DataExtraction
{
    public class DxExtractionSettings
    {
        public IDxDrawingDataExtractor DrawingDataExtractor { get; } = new DxDrawingDataExtractor();
        public WizardSettings WizardSettings { get; } = new WizardSettings();

        /// <summary>The drawings' paths are kept relative to the folder of the new template file.</summary>
        public void AdjustFileReferencesPerNewDxeFileName(string dxeFileName)
        {
            var root = Path.GetDirectoryName(Path.GetFullPath(dxeFileName));
            foreach (var file in DrawingDataExtractor.Settings.DrawingList.Files) file.RootDirectory = root;
        }

        public void Save(string fileName)
        {
            var settings = DrawingDataExtractor.Settings;
            using (var w = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true }))
            {
                w.WriteStartElement("DxExtractionSettings");
                w.WriteAttributeString("ExtractFlags", ((int)settings.ExtractFlags).ToString());
                w.WriteAttributeString("DisplayOptions", ((int)WizardSettings.DisplayOptions).ToString());
                w.WriteStartElement("Drawings");
                foreach (var file in settings.DrawingList.Files) w.WriteElementString("Drawing", file.RelativePath);
                w.WriteEndElement();
                w.WriteStartElement("Types");
                foreach (var type in settings.SelectedTypes)
                {
                    w.WriteStartElement("Type");
                    w.WriteAttributeString("GlobalName", type.GlobalName);
                    w.WriteAttributeString("DisplayName", type.DisplayName);
                    foreach (var p in type.Properties)
                    {
                        w.WriteStartElement("Property");
                        w.WriteAttributeString("GlobalName", p.GlobalName);
                        w.WriteAttributeString("DisplayName", p.DisplayName);
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();
            }
        }
    }
}
