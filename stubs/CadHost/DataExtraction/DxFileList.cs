// Stand-in for the host's data-extraction API (the list of source drawings): not the real host.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DataExtraction
{
    public class DxFileList : IDxFileList
    {
        public List<DxFileReference> Files { get; } = new List<DxFileReference>();
        public void AddFile(DxFileReference file) => Files.Add(file);
    }
}
