using Inventor;

namespace Autodesk.iLogic.Runtime
{
	/// <summary>
	/// Adapts the DrawingView to the IMovable interface,
	/// so we can move it around.
	/// </summary>
	class MovableDrawingView : IMovable
	{
		public readonly DrawingView DrawingView;

		public MovableDrawingView(DrawingView view)
		{
			this.DrawingView = view;
		}

		public void TranslateBy(GVector2d vector, Inventor.InventorServerObject app)
		{
			var oldPoint = DrawingView.Position;
			// Position is reassigned even when the vector is zero. The new point is the old
			// position plus the vector.
			DrawingView.Position = app.TransientGeometry.CreatePoint2d(oldPoint.X + vector.X, oldPoint.Y + vector.Y);
		}
	}
}
