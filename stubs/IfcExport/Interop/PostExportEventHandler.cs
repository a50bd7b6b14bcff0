// Stand-in for the host IFC export module's PostExportEventHandler: not the real host.
using System;

namespace Autodesk.Aec.Ifc.Interop
{
    public delegate void PostExportEventHandler(object sender, EventArgs e);
}
