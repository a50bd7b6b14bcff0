// Stand-in for the host's data-extraction API (a type of object found in the drawings): not the real host.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DataExtraction
{
    public class DxTypeDescriptor : IDxTypeDescriptor
    {
        public DxTypeDescriptor(Type type, string globalName, string displayName)
        {
            Type = type;
            GlobalName = globalName;
            DisplayName = displayName;
        }

        public Type Type { get; }
        public string GlobalName { get; }
        public string DisplayName { get; }
        public bool IsInUse { get; set; }
        public List<IDxPropertyDescriptor> Properties { get; } = new List<IDxPropertyDescriptor>();
    }
}
