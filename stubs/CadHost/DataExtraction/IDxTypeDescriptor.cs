// Stand-in for the host's data-extraction API (a type of object found in the drawings): not the real host.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DataExtraction
{
    public interface IDxTypeDescriptor
    {
        Type Type { get; }
        string GlobalName { get; }
        string DisplayName { get; }
        bool IsInUse { get; }
        List<IDxPropertyDescriptor> Properties { get; }
    }
}
