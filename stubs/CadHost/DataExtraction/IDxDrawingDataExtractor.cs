// Stand-in for the host's data-extraction API (the drawing data extractor): not the real host.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DataExtraction
{
    public interface IDxDrawingDataExtractor
    {
        IDxExtractionSettings Settings { get; }
        List<IDxTypeDescriptor> DiscoveredTypesAndProperties { get; }
        bool DiscoverTypesAndProperties(string rootDirectory);
    }
}
