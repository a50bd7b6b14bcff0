// Stand-in for the host CAD program's parameter interface (of a block parameter's property or of an
// attribute definition): not the real host.
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal.Constants;

namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public interface IParameter : IDisposable
    {
        string Name { get; }
        string Description { get; }
        DwgDataType DataType { get; }
        bool Angular { get; }
        ParameterValueSet ValueSet { get; }
        DBObject ParameterObject { get; }
    }
}
