using Inventor;

namespace Autodesk.iLogic.Runtime
{
	/// <summary>
	/// Adapts the RevisionTable to the IMovable interface,
	/// so we can move it around.
	/// </summary>
	class MovableRevisionTable : IMovable
	{
		public readonly RevisionTable RevisionTable;

		public MovableRevisionTable(RevisionTable table)
		{
			this.RevisionTable = table;
		}

		public void TranslateBy(GVector2d vector, Inventor.InventorServerObject app)
		{
			var oldPoint = RevisionTable.Position;
			// Position is reassigned even when the vector is zero. The new point is the old
			// position plus the vector.
			RevisionTable.Position = app.TransientGeometry.CreatePoint2d(oldPoint.X + vector.X, oldPoint.Y + vector.Y);

		}
	}
}
