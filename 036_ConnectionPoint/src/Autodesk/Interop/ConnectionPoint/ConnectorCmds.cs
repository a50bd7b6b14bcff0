using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Interop.ConnectionPoint
{
    internal partial class ConnectorCmds
    {
        /// <summary>Picks a connector (also one nested in a block or an xref) and opens its property editor.</summary>
        [CommandMethod("ConnectionPoint", "AUTODESKCONNECTIONPOINT", "AUTODESKCONNECTIONPOINT", CommandFlags.Modal)]
        public static void AutodeskConnectionPoint()
        {
            ConnectorUtils.EditConnector(LocalResources.IDS_ABC_CONNECTOR_SELECT);
        }
    }
}
