using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// Handed to ExportLayoutEnded handlers: the drawing the layout came from and the new drawing.
    /// </summary>
    public sealed class ExportLayoutEventArgs : EventArgs
    {
        public ExportLayoutEventArgs(Database sourceDatabase, Database targetDatabase)
        {
            SourceDatabase = sourceDatabase;
            TargetDatabase = targetDatabase;
        }

        public Database SourceDatabase { get; private set; }
        public Database TargetDatabase { get; private set; }
    }

    public delegate void ExportLayoutEventHandler(object sender, ExportLayoutEventArgs e);
}
