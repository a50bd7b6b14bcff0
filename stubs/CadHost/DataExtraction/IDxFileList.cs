// Stand-in for the host's data-extraction API (the list of source drawings): not the real host.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DataExtraction
{
    public interface IDxFileList
    {
        void AddFile(DxFileReference file);
        List<DxFileReference> Files { get; }
    }
}
