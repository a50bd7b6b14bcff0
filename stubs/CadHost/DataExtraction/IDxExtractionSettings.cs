// Stand-in for the host's data-extraction API (what the extractor reads and keeps): not the real host.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.DataExtraction
{
    public interface IDxExtractionSettings
    {
        IDxFileList DrawingList { get; set; }
        ExtractFlags ExtractFlags { get; set; }
        List<Handle> SelectedObjects { get; set; }
        List<IDxTypeDescriptor> SelectedTypes { get; }
        void SetSelectedTypesAndProperties(List<IDxTypeDescriptor> discovered, List<string> typeNames, List<string> propertyNames);
    }
}
