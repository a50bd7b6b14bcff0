using System.Collections;

namespace Autodesk.AutoCAD.CustomMigrator
{
    /// <summary>
    /// The registry part of a machine migration: the nodes (MachineRegEntry) that were recorded
    /// instead of written to the registry.
    /// </summary>
    public class MigrationDataFile
    {
        public ArrayList RegNodes { get; private set; }

        public MigrationDataFile()
        {
            RegNodes = new ArrayList();
        }
    }
}
