// Stand-in for the host IFC export module's PostExportXrefEventHandler: not the real host.
using System;

namespace Autodesk.Aec.Ifc.Interop
{
    public delegate void PostExportXrefEventHandler(object sender, EventArgs e);
}
