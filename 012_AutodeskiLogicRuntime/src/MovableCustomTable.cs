using Inventor;

namespace Autodesk.iLogic.Runtime
{
	/// <summary>
	/// Adapts the CustomTable to the IMovable interface,
	/// so we can move it around.
	/// </summary>
	class MovableCustomTable : IMovable
	{
		public readonly CustomTable CustomTable;

		public MovableCustomTable(CustomTable table)
		{
			this.CustomTable = table;
		}

		public void TranslateBy(GVector2d vector, Inventor.InventorServerObject app)
		{
			var oldPoint = CustomTable.Position;
			// Position is reassigned even when the vector is zero. The new point is the old
			// position plus the vector.
			CustomTable.Position = app.TransientGeometry.CreatePoint2d(oldPoint.X + vector.X, oldPoint.Y + vector.Y);
		}
	}
}
