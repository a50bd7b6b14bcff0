namespace Autodesk.Interop.ConnectionPoint
{
    /// <summary>
    /// The names the connection points go by: the connector block (its name, or a name containing it, marks a
    /// connector insert) and the pick-list file (culture folder\FileName.xml beside the program).
    /// </summary>
    public static class ConnectionPointManager
    {
        public static string BlockName { get; } = "ACPCONNECTOR";

        public static string FileName { get; } = "ConnectionPoint";
    }
}
