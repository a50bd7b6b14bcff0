using System.Collections.Generic;
using System.Linq;
using Inventor;

namespace Autodesk.iLogic.Runtime
{
	/// <summary>
	/// Manages parts lists and other items on the right and/or top edges of a drawing.
	/// </summary>
	class SideBoxes
	{
		// Drawing sheet
		Sheet m_sheet;

		// Drawing objects on the right and/or top edges of the drawing that we need to move.
		List<Justified<MovablePartsList>> m_partsLists = new List<Justified<MovablePartsList>>();
		List<Justified<MovableHoleTable>> m_holeTables = new List<Justified<MovableHoleTable>>();
		List<Justified<MovableRevisionTable>> m_revTables = new List<Justified<MovableRevisionTable>>();
		List<Justified<MovableCustomTable>> m_customTables = new List<Justified<MovableCustomTable>>();

		// Floating point tolerance.
		double m_eps;

		/// <summary>
		/// This is captured once, at construction. Build the object before the sheet is resized,
		/// then call MoveToNewEdge after, or the measured size change is zero.
		/// </summary>
		GBox2d m_originalSheetBox;

		/// <summary>
		/// Creates from a drawing an object that manages parts lists and other items
		/// on the right and top edges.
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="eps">Floating point tolerance.</param>
		public SideBoxes(Sheet sheet, double eps)
		{
			m_sheet = sheet;
			m_eps = eps;

			// Get the drawing sheet range box, needed for testing which side boxes lie 
			// on the right and top edges.
			GBox2d sheetBox = DrawingUtil.SheetRangeBox(sheet);
			m_originalSheetBox = sheetBox;

			// Iterate through the parts lists. If any is on the right or top edge,
			// keep track of it.
			foreach (PartsList pList in sheet.PartsLists)
			{
				// Test if on right and / or top edges.
				Justifications just = TestOnRightOrTop(pList.RangeBox, sheetBox);

				// If on either right or top edge, track the parts list and its justification.
				//
				// Note that parts lists may be located at other places on the sheet,
				// but we handle only the right and top edges.
				if (just != 0)
				{
					// Edge membership is decided only once, here. Tables added or moved later are
					// not tracked.
					m_partsLists.Add(new Justified<MovablePartsList>(new MovablePartsList(pList), just));
				}
			}

			foreach (HoleTable ht in sheet.HoleTables)
			{
				// Test if on right and / or top edges.
				Justifications just = TestOnRightOrTop(ht.RangeBox, sheetBox);

				// If on either right or top edge, track the table and its justification.
				//
				// Note that the table may be located at other places on the sheet,
				// but we handle only the right and top edges.
				if (just != 0)
				{
					m_holeTables.Add(new Justified<MovableHoleTable>(new MovableHoleTable(ht), just));
				}
			}

			foreach (RevisionTable rt in sheet.RevisionTables)
			{
				// Test if on right and / or top edges.
				Justifications just = TestOnRightOrTop(rt.RangeBox, sheetBox);

				// If on either right or top edge, track the table and its justification.
				//
				// Note that the table may be located at other places on the sheet,
				// but we handle only the right and top edges.
				if (just != 0)
				{
					m_revTables.Add(new Justified<MovableRevisionTable>(new MovableRevisionTable(rt), just));
				}
			}

			foreach (CustomTable ct in sheet.CustomTables)
			{
				// Test if on right and / or top edges.
				Justifications just = TestOnRightOrTop(ct.RangeBox, sheetBox);

				// If on either right or top edge, track the table and its justification.
				//
				// Note that the table may be located at other places on the sheet,
				// but we handle only the right and top edges.
				if (just != 0)
				{
					m_customTables.Add(new Justified<MovableCustomTable>(new MovableCustomTable(ct), just));
				}
			}
		}

		/// <summary>
		/// Moves side boxes based on the change in the sheet extents.
		/// Call this routine just after changing the sheet extents.
		/// </summary>
		public void MoveToNewEdge(InventorServerObject app)
		{
			// Compute the correction to apply, based on the new sheet extents.
			GVector2d sizeCompensation = DrawingUtil.SheetRangeBox(m_sheet).MaxPoint - m_originalSheetBox.MaxPoint;

			// For most objects, apply a simple translation.
			foreach (Justified<MovablePartsList> junk in m_partsLists)
			{
				// Example: the sheet max point moves from (42, 29.7) to (59.4, 42), so the
				// compensation is (17.4, 12.3). A right-only table then moves by (17.4, 0), a
				// top-only table by (0, 12.3), and a corner table by both.
				junk.TranslateBy(sizeCompensation, app);
			}

			foreach (Justified<MovableHoleTable> junk in m_holeTables)
			{
				junk.TranslateBy(sizeCompensation, app);
			}

			foreach (Justified<MovableRevisionTable> junk in m_revTables)
			{
				junk.TranslateBy(sizeCompensation, app);
			}

			foreach (Justified<MovableCustomTable> junk in m_customTables)
			{
				junk.TranslateBy(sizeCompensation, app);
			}
		}

		/// <summary>
		/// Tests if box lies on the right and / or top edges of sheetBox.
		/// Returns a justifications object indicating on right and / or top.
		/// </summary>
		/// <param name="box"></param>
		/// <param name="sheetBox"></param>
		/// <returns></returns>
		private Justifications TestOnRightOrTop(Box2d box, GBox2d sheetBox)
		{
			// Only the max corners are compared. A box whose right edge is near the sheet's right
			// edge qualifies however far left it reaches.
			double deltaX = box.MaxPoint.X - sheetBox.MaxPoint.X;
			double deltaY = box.MaxPoint.Y - sheetBox.MaxPoint.Y;

			// If box extends outside of drawing range box, then take just the overlap area.
			if (deltaX > 0)
				deltaX = 0;
			// A positive delta means the box sticks out past the sheet. Clamping it to zero makes
			// such boxes count as on the edge.
			if (deltaY > 0)
				deltaY = 0;

			// Example with eps 0.01: a box max X of 41.995 against a sheet max X of 42 gives
			// deltaX -0.005, which is greater than -0.01, so the box is OnRight.
			Justifications just = Justifications.None;

			// Test versus right edge.
			if (deltaX > -m_eps)
			{
				just = Justifications.OnRight;
			}

			// Test versus top edge.
			if (deltaY > -m_eps)
			{
				// The flags are ORed, so a box in the top-right corner carries both OnRight and
				// OnTop.
				just = just | Justifications.OnTop;
			}

			return just;
		}
	}

	/// <summary>
	/// Adapts a drawing object with a justification.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	class Justified<T> where T: IMovable
	{
		public T m_drawingObj;

		public Justifications m_just;

		public Justified(T drawingObj, Justifications just)
		{
			this.m_drawingObj = drawingObj;
			this.m_just = just;
		}

		public void TranslateBy(GVector2d delta, InventorServerObject app)
		{
			// Filter the translation according to the justification.
			GVector2d filteredDelta = FilterMove(delta);

			// Move the object.
			m_drawingObj.TranslateBy(filteredDelta, app);
		}

		/// <summary>
		/// Takes as input a translation and returns a similar translation
		/// but only in the justified direction(s): X if on the right, Y if on top.
		/// </summary>
		/// <param name="delta"></param>
		/// <returns></returns>
		public GVector2d FilterMove(GVector2d delta)
		{
			// Example: a delta of (5, 3) with only OnTop set gives (0, 3). With neither flag the
			// result is (0, 0).
			bool allowX = (m_just & Justifications.OnRight) == Justifications.OnRight;
			bool allowY = (m_just & Justifications.OnTop) == Justifications.OnTop;

			double resultX = allowX == true ? delta.X : 0;
			double resultY = allowY == true ? delta.Y : 0;

			return new GVector2d(resultX, resultY);
		}
	}

}
