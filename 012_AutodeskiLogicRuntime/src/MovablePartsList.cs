using Inventor;

namespace Autodesk.iLogic.Runtime
{
	/// <summary>
	/// Adapts the PartsList to the IMovable interface,
	/// so we can move it around.
	/// </summary>
	internal class MovablePartsList : IMovable
	{
		public readonly PartsList PartsList;

		public MovablePartsList(PartsList pList)
		{
			this.PartsList = pList;
		}

		public void TranslateBy(GVector2d vector, Inventor.InventorServerObject app)
		{
			// A zero vector, for example after filtering by justification, leaves Position
			// untouched.
			if (vector.IsZero)
				return;

			var oldPoint = PartsList.Position;
			// Position is replaced with a new point, the old position plus the vector.
			var newPoint = app.TransientGeometry.CreatePoint2d(oldPoint.X + vector.X, oldPoint.Y + vector.Y) ;
			PartsList.Position = newPoint;

		}
	}

}
