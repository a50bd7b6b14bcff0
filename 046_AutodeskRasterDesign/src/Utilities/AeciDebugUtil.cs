/*
 * Writes a debug line to the active document's command line, wrapped in newlines.
 */
using System;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.RasterDesign.Utilities
{
    public class AeciDebugUtil
    {
        public static void PrintLn(String content)
        {
            // When there is no active document, the message is dropped.
            if (Application.DocumentManager.MdiActiveDocument != null)
            {
                Autodesk.AutoCAD.EditorInput.Editor edit = Application.DocumentManager.MdiActiveDocument.Editor;
                edit.WriteMessage("\n" + content + "\n" );
            }
        }
    }
}
