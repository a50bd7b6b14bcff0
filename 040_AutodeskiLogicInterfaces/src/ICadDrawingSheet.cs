/*
 * Declares a rule's view of one sheet: its name, size and dimensions, its Inventor sheet, views
 * looked up by name, and its title block and border, set by name with optional prompted entries.
 */
namespace Autodesk.iLogic.Interfaces
{
    /// <summary>
    /// One sheet of a drawing; lengths in the document's length units.
    /// </summary>
    public interface ICadDrawingSheet
    {
        /// <summary>
        /// Height is the first argument and width the second.
        /// </summary>
        void ChangeSize(double customHeight, double customWidth, bool MoveBorderItems);

        void ChangeSize(string size, bool MoveBorderItems);

        string Name { get; }

        double Height { get; }

        double Width { get; }

        Inventor.Sheet Sheet { get; }

        string Size { get; }

        ICadDrawingView get_View(string viewName);

        string TitleBlock { get; set; }

        string Border { get; set; }

        void SetTitleBlock(string titleBlockName, params string[] promptedEntries);

        void SetBorder(string borderName, params string[] promptedEntries);
    }
}
