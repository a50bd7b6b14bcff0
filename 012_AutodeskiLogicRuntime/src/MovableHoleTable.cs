using Inventor;

namespace Autodesk.iLogic.Runtime
{
	/// <summary>
	/// Adapts the HoleTable to the IMovable interface,
	/// so we can move it around.
	/// </summary>
	class MovableHoleTable : IMovable
	{
		public readonly HoleTable HoleTable;

		public MovableHoleTable(HoleTable pList)
		{
			this.HoleTable = pList;
		}

		public void TranslateBy(GVector2d vector, Inventor.InventorServerObject app)
		{
			// Position is reassigned even when the vector is zero. The new point is the old
			// position plus the vector.
			var oldPoint = HoleTable.Position;
			var newPoint = app.TransientGeometry.CreatePoint2d(oldPoint.X + vector.X, oldPoint.Y + vector.Y);
			HoleTable.Position = newPoint;

		}
	}
}
