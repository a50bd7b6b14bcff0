/*
 * Declares a rule's view of a drawing: its active sheet, sheets looked up by name, the resource
 * file settings, and its Inventor and model documents.
 */
namespace Autodesk.iLogic.Interfaces
{
    /// <summary>
    /// The drawing a rule runs in (ThisDrawing).
    /// </summary>
    public interface ICadDrawing
    {
        ICadDrawingSheet ActiveSheet { get; }

        ICadDrawingSheet get_Sheet(string sheetName);

        string ResourceFileName { get; set; }

        bool KeepExtraResources { get; set; }

        Inventor.DrawingDocument Document { get; }

        Inventor.Document ModelDocument { get; }

        Inventor.Document ModelFactoryDocument { get; }
    }
}
