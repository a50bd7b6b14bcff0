/*
 * Declares a public class in the AecbIfcInterop namespace that has no members.
 */
using Autodesk.AutoCAD.Runtime;

using Autodesk.Aec.Ifc.Interop;

namespace AecbIfcInterop
{
    public class Commands
    {

       


    }
}
