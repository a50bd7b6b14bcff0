/*
 * Wraps an Inventor drawing view for rule code, so callers can read and change its size, scale,
 * center and placement in the drawing's own length units while the Inventor objects work in
 * database units. Lengths are converted through the document's UnitsOfMeasure on the way in or
 * out. The Center property is the exception: it passes a DocumentUnitsPoint2d that carries both
 * forms. Every method or setter that changes the view first calls ActivateSheetIfRequired on the
 * owning CadDrawingSheet. Spacing to another view and spacing to a sheet corner are both worked
 * out as an offset and then applied by shifting the view's Position.
 */
using System;
using System.Globalization;
using Inventor;
using Autodesk.iLogic.Interfaces;
using Autodesk.iLogic.Runtime.Resources;

namespace Autodesk.iLogic.Runtime
{
    public class CadDrawingView : ICadDrawingView
    {
        private readonly DrawingView m_view;
        private readonly CadDrawingSheet m_cadSheet;
        private readonly Sheet m_sheet;
        private readonly DrawingDocument m_doc;
        private readonly InventorServerObject m_app;

        /// <summary>
        /// Tolerance in database length units, converted in the constructor from 0.0001 document
        /// length units. A spacing error or corner move smaller than this leaves the view where it
        /// is.
        /// </summary>
        private readonly double m_eps;

        private CadViewBalloons m_balloons = null;

        public CadDrawingView(DrawingView view, CadDrawingSheet cadSheet)
        {
            m_view = view;
            m_cadSheet = cadSheet;
            m_sheet = cadSheet.Sheet;
            m_doc = cadSheet.Document;
            m_app = cadSheet.InventorServerObject;

            UnitsOfMeasure units = m_doc.UnitsOfMeasure;
            m_eps = units.ConvertUnits(0.0001, units.LengthUnits, UnitsTypeEnum.kDatabaseLengthUnits);
        }

        // The easily accessible parts ...

        public string Name { get { return m_view.Name; } }

        /// <summary>
        /// Takes X and Y in document length units and converts both, because DrawingView.Center
        /// expects database units.
        /// </summary>
        public void SetCenter(double centerX, double centerY)
        {
            m_cadSheet.ActivateSheetIfRequired();

            UnitsOfMeasure units = m_doc.UnitsOfMeasure;
            centerX = units.ConvertUnits(centerX, units.LengthUnits, UnitsTypeEnum.kDatabaseLengthUnits);
            centerY = units.ConvertUnits(centerY, units.LengthUnits, UnitsTypeEnum.kDatabaseLengthUnits);

            Point2d pt = m_app.TransientGeometry.CreatePoint2d(centerX, centerY);
            m_view.Center = pt;
        }

        /// <summary>
        /// The getter seeds the point with zeros and then overwrites it with the view's center in
        /// database units. The setter assigns value.InDatabaseUnits directly, so no conversion
        /// happens here.
        /// </summary>
        public Types.DocumentUnitsPoint2d Center
        {
            get
            {
                Types.DocumentUnitsPoint2d pt = new Types.DocumentUnitsPoint2d(m_app, m_doc.UnitsOfMeasure, 0.0, 0.0);
                pt.InDatabaseUnits = m_view.Center;
                return pt;
            }
            set
            {
                m_cadSheet.ActivateSheetIfRequired();
                m_view.Center = value.InDatabaseUnits;
            }
        }

        /// <summary>
        /// Returns a signed gap along the dominant axis. It is positive when this view lies right
        /// of or above the other, and negative when it lies left or below. Passing 0.0 as the
        /// wanted distance makes GetSpacingBetween take the sign from the actual offset.
        /// </summary>
        public double get_SpacingBetween(ICadDrawingView otherView)
        {
            Vector2d diff;
            int axis;
            double dist = GetSpacingBetween(otherView, 0.0, out diff, out axis);
            UnitsOfMeasure units = m_doc.UnitsOfMeasure;
            return units.ConvertUnits(dist, UnitsTypeEnum.kDatabaseLengthUnits, units.LengthUnits);
        }

        /// <summary>
        /// The sign of Value picks the side: a positive spacing puts this view right of or above
        /// the other, and a negative one puts it left or below, so a view can be moved across.
        /// Example: both views are 4 wide, this one is 10 left of the other (diff.X = -10) and
        /// Value is 8. Then dist = -10 - 1*4 = -14 and move = 22, so the view ends 12 right of the
        /// other with a gap of 8.
        /// </summary>
        public void set_SpacingBetween(ICadDrawingView otherView, double Value)
        {
            m_cadSheet.ActivateSheetIfRequired();

            UnitsOfMeasure units = m_doc.UnitsOfMeasure;
            double distWanted = units.ConvertUnits(Value, units.LengthUnits, UnitsTypeEnum.kDatabaseLengthUnits);

            Point2d thisPos = this.View.Position;

            Vector2d diff;
            int axis;
            double dist = GetSpacingBetween(otherView, distWanted, out diff, out axis);

            // Already within m_eps of the wanted spacing, so nothing moves.
            if (Math.Abs(dist - distWanted) < m_eps)
                return;

            double move = distWanted - dist;

            Vector2d unitDiff = m_app.TransientGeometry.CreateVector2d(diff.X, diff.Y);
            unitDiff.Normalize();

            // The move runs along the line joining the two positions. Dividing by the axis
            // component of the unit vector scales it so that its component on the measured axis
            // equals the spacing change. For diff (10, 2), unitDiff is about (0.981, 0.196), so a
            // change of 2 becomes about 2.039 along the line, a shift of about (2.0, 0.39).
            if (axis == 0)
                move = move / unitDiff.X;
            else
                move = move / unitDiff.Y;

            Point2d newPos = m_app.TransientGeometry.CreatePoint2d(
                thisPos.X + move * unitDiff.X, thisPos.Y + move * unitDiff.Y);

            this.View.Position = newPos;
        }

        public double get_SpacingBetween(string otherViewName)
        {
            ICadDrawingView otherView = m_cadSheet.get_View(otherViewName);
            return this.get_SpacingBetween(otherView);
        }

        public void set_SpacingBetween(string otherViewName, double Value)
        {
            m_cadSheet.ActivateSheetIfRequired();

            ICadDrawingView otherView = m_cadSheet.get_View(otherViewName);
            this.set_SpacingBetween(otherView, Value);
        }

        /// <summary>
        /// kNearestCorner picks, on each axis, the side of the sheet center where the view already
        /// sits.
        /// </summary>
        public void SetSpacingToCorner(double distanceX, double distanceY)
        {
            SetSpacingToCorner(distanceX, distanceY, SheetCorner.kNearestCorner);
        }

        public void SetSpacingToCorner(double distanceX, double distanceY, SheetCorner corner)
        {
            m_cadSheet.ActivateSheetIfRequired();

            UnitsOfMeasure units = m_doc.UnitsOfMeasure;
            distanceX = units.ConvertUnits(distanceX, units.LengthUnits, UnitsTypeEnum.kDatabaseLengthUnits);
            distanceY = units.ConvertUnits(distanceY, units.LengthUnits, UnitsTypeEnum.kDatabaseLengthUnits);

            // Absolute values are taken because the corner, not the sign of the distances, decides
            // the side.
            GVector2d distWanted = new GVector2d(Math.Abs(distanceX), Math.Abs(distanceY));

            double[] moveToCorner = GetMoveToCorner(distWanted, corner);

            GVector2d move = new GVector2d(moveToCorner[0], moveToCorner[1]);
            if (move.Length < m_eps)
                return;
            Point2d thisPos = m_view.Position;
            m_view.Position =
                m_app.TransientGeometry.CreatePoint2d(
                    thisPos.X + move.X, thisPos.Y + move.Y);
        }

        // accessible for code elsewhere in the runtime DLL

        public DrawingView View { get { return m_view; } }

        public double Height
        {
            get
            {
                UnitsOfMeasure units = m_doc.UnitsOfMeasure;
                return units.ConvertUnits(m_view.Height, UnitsTypeEnum.kDatabaseLengthUnits, units.LengthUnits);
            }
        }

        public double Width
        {
            get
            {
                UnitsOfMeasure units = m_doc.UnitsOfMeasure;
                return units.ConvertUnits(m_view.Width, UnitsTypeEnum.kDatabaseLengthUnits, units.LengthUnits);
            }
        }

        /// <summary>
        /// Both scale setters throw an ArgumentException naming the view when its scale follows its
        /// base view. The getters read the scale without that check.
        /// </summary>
        public double Scale
        {
            set
            {
                m_cadSheet.ActivateSheetIfRequired();

                if (m_view.ScaleFromBase)
                    ThrowScaleFromBaseException();

                m_view.Scale = value;
            }
            get { return m_view.Scale; }
        }

        public string ScaleString
        {
            set
            {
                m_cadSheet.ActivateSheetIfRequired();

                if (m_view.ScaleFromBase)
                    ThrowScaleFromBaseException();

                m_view.ScaleString = value;
            }
            get { return m_view.ScaleString; }
        }

        /// <summary>
        /// Returns null when the view references no document. Otherwise it returns the referenced
        /// document cast to Document.
        /// </summary>
        public Document ModelDocument
        {
            get
            {
                if (m_view.ReferencedDocumentDescriptor == null)
                    return null;
                Document doc = (Document)m_view.ReferencedDocumentDescriptor.ReferencedDocument;
                return doc;
            }
        }

        public Document ModelFactoryDocument
        {
            get
            {
                return ModelStateUtils.GetFactoryDocument(ModelDocument);
            }
        }

        /// <summary>
        /// The CadViewBalloons is created once per CadDrawingView and then reused. The attach and
        /// do-not-attach names and the cached curve data it collects therefore persist across calls
        /// through this wrapper.
        /// </summary>
        public ICadViewBalloons Balloons
        {
            get
            {
                if (m_balloons == null)
                    m_balloons = new CadViewBalloons(this);
                return m_balloons;
            }
        }

        // rest is private, for implementation

        private double GetSpacingBetween(ICadDrawingView otherView, double distWanted,
            out Vector2d diff, out int axis)
        {
            // Works in database units. diff points from the other view's position to this one. The
            // larger of its X and Y components chooses the axis (0 for X, 1 for Y), and the gap is
            // that component minus the two half-widths or half-heights.
            Point2d otherPos = otherView.View.Position;
            Point2d thisPos = this.View.Position;

            diff = otherPos.VectorTo(thisPos);

            double dist = 0.0;

            if (Math.Abs(diff.X) > Math.Abs(diff.Y)) // horizontally separated
            {
                // With no wanted distance, the sign of the current offset decides which pair of
                // edges is measured.
                if (distWanted == 0.0)
                    distWanted = diff.X;
                axis = 0;
                // Example: diff.X = 10 with widths 6 and 4 gives dist = 10 - 1*(3 + 2) = 5. When
                // diff.X is -10 the half-widths are added instead, giving -5.
                dist = diff.X - SignNoZero(distWanted) * (otherView.View.Width / 2.0 + this.View.Width / 2.0);
            }
            else
            {
                if (distWanted == 0.0)
                    distWanted = diff.Y;
                axis = 1;
                dist = diff.Y - SignNoZero(distWanted) * (otherView.View.Height / 2.0 + this.View.Height / 2.0);
            }

            return dist;
        }

        /// <summary>
        /// Returns the X and Y shifts that leave the view's box distWanted inside the chosen corner
        /// of the sheet's range box. Index 0 is X and index 1 is Y. viewSide 1 means the high side
        /// (right or top), and 0 means the low side.
        /// </summary>
        private double[] GetMoveToCorner(GVector2d distWanted, SheetCorner corner)
        {
            GBox2d extentsBox = DrawingUtil.SheetRangeBox(m_sheet);
            GVector2d spacingToCenter = new GPoint2d(m_view.Center) - extentsBox.Center;

            GBox2d viewBox = DrawingUtil.ViewRangeBox(m_view);

            double[] moveToCorner = new double[2];
            int[] viewSide = new int[2];
            // For the nearest corner, each axis takes the high side when the view center is at or
            // beyond the sheet center on that axis.
            if (corner == SheetCorner.kNearestCorner)
            {
                for (int i = 0; i < 2; ++i)
                {
                    if (spacingToCenter[i] >= 0)
                        viewSide[i] = 1;
                    else
                        viewSide[i] = 0;
                }
            }
            else
            {
                switch (corner)
                {
                    case SheetCorner.kCornerTopLeft:
                        viewSide[1] = 1;
                        break;
                    case SheetCorner.kCornerTopRight:
                        viewSide[0] = 1;
                        viewSide[1] = 1;
                        break;
                    case SheetCorner.kCornerBottomRight:
                        viewSide[0] = 1;
                        break;
                    // Any other corner value, bottom-left included, keeps both sides low.
                    default:
                        break;
                }
            }

            // Example: the sheet box is (0,0)-(40,30) and the view is centered at (30,20), 10 wide
            // and 6 high, so its box is (25,17)-(35,23). With distances (2,3) and the nearest
            // corner, both offsets from the center are positive, so the corner is top-right. The X
            // move is 40 - (35 + 2) = 3 and the Y move is 30 - (23 + 3) = 4.
            for (int i = 0; i < 2; ++i)
            {
                if (viewSide[i] == 0)
                {
                    moveToCorner[i] = extentsBox[0][i] + distWanted[i] - viewBox[0][i];
                }
                else
                {
                    moveToCorner[i] = extentsBox[1][i] - (viewBox[1][i] + distWanted[i]);
                }
            }

            return moveToCorner;
        }

        /// <summary>
        /// Treats zero as positive, so a zero offset still measures toward the right or top.
        /// </summary>
        private static double SignNoZero(double value)
        {
            if (value < 0.0)
                return -1.0;
            return 1.0;
        }

        private void ThrowScaleFromBaseException()
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, ExceptionMsgs.CannotChangeViewScale, m_view.Name));
        }

        internal Sheet Sheet { get { return m_sheet; } }
        internal DrawingDocument Document { get { return m_doc; } }
        internal InventorServerObject InventorServerObject { get { return m_app; } }
    }
}
