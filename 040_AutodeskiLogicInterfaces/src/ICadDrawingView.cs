/*
 * Declares a rule's view of one drawing view: its name, center, size and scale, its spacing to
 * another view or to a sheet corner, its Inventor view, its model documents and its balloons.
 */
using Autodesk.iLogic.Types;

namespace Autodesk.iLogic.Interfaces
{
    /// <summary>
    /// One view of a drawing sheet; lengths in the document's length units.
    /// </summary>
    public interface ICadDrawingView
    {
        string Name { get; }

        void SetCenter(double centerX, double centerY);

        DocumentUnitsPoint2d Center { get; set; }

        /// <summary>
        /// Spacing is read and written through get_/set_ method pairs, the shape of a property that
        /// takes an argument. There is one pair for naming the other view by object and one for
        /// naming it by name.
        /// </summary>
        double get_SpacingBetween(ICadDrawingView otherView);

        void set_SpacingBetween(ICadDrawingView otherView, double Value);

        double get_SpacingBetween(string otherViewName);

        void set_SpacingBetween(string otherViewName, double Value);

        void SetSpacingToCorner(double distanceX, double distanceY);

        void SetSpacingToCorner(double distanceX, double distanceY, SheetCorner corner);

        Inventor.DrawingView View { get; }

        double Height { get; }

        double Width { get; }

        double Scale { get; set; }

        string ScaleString { get; set; }

        Inventor.Document ModelDocument { get; }

        Inventor.Document ModelFactoryDocument { get; }

        ICadViewBalloons Balloons { get; }
    }
}
