/*
 * Declares what a rule sees of its current document: the Inventor documents behind it, file name
 * and path queries, a workspace path, geometry factories, saving, launching a process, named
 * entities and the active model state.
 */
using System.Diagnostics;

namespace Autodesk.iLogic.Interfaces
{
    /// <summary>
    /// The document a rule runs in (ThisDoc).
    /// </summary>
    public interface ICadDoc
    {
        Inventor.Document Document { get; }

        Inventor.Document FactoryDocument { get; }

        Inventor.Document ModelDocument { get; }

        string get_FileName(bool withExtension);

        string get_FileName();

        string Path { get; }

        string get_PathAndFileName(bool withExtension);

        string get_PathAndFileName();

        string WorkspacePath { get; set; }

        IGeometry Geometry { get; }

        string ChangeExtension(string extension);

        void Save();

        Process Launch(string fileName);

        NamedEntities NamedEntities { get; }

        string ActiveModelState { get; set; }
    }
}
