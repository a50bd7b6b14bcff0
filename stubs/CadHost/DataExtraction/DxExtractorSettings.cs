// Stand-in for the host's data-extraction API (what the extractor reads and keeps): not the real host.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.DataExtraction
{
    public class DxExtractorSettings : IDxExtractionSettings
    {
        public IDxFileList DrawingList { get; set; } = new DxFileList();
        public ExtractFlags ExtractFlags { get; set; }
        public List<Handle> SelectedObjects { get; set; } = new List<Handle>();
        public List<IDxTypeDescriptor> SelectedTypes { get; } = new List<IDxTypeDescriptor>();

        /// <summary>Keeps the discovered types named in typeNames, each with only its properties named in
        /// propertyNames.</summary>
        public void SetSelectedTypesAndProperties(List<IDxTypeDescriptor> discovered, List<string> typeNames, List<string> propertyNames)
        {
            SelectedTypes.Clear();
            foreach (var type in discovered ?? new List<IDxTypeDescriptor>())
            {
                if (!typeNames.Contains(type.GlobalName)) continue;
                var copy = new DxTypeDescriptor(type.Type, type.GlobalName, type.DisplayName) { IsInUse = type.IsInUse };
                foreach (var p in type.Properties) if (propertyNames.Contains(p.GlobalName)) copy.Properties.Add(p);
                SelectedTypes.Add(copy);
            }
        }
    }
}
