using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using System.Collections.Generic;

namespace CollaborationUtils
{
    /// <summary>
    /// What the host does for the collaboration layer; the host hands its implementation to
    /// CloudCollaboration.Initialize.
    /// </summary>
    public interface IProxy
    {
        /// <summary>Full paths of the files the drawing references.</summary>
        List<string> GetReferenceFiles(Database db);

        /// <summary>Makes an open document read-only.</summary>
        void DowngradeDocOpen(Document doc);
    }
}
