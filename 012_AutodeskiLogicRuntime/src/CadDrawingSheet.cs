/*
 * Wraps one drawing sheet, converting its size between document length units and database units.
 * It changes the size either to a named standard size or to custom dimensions. Both resize paths
 * activate the sheet when required and build SideBoxes from the sheet before the size changes.
 * They call MoveToNewEdge afterwards only when MoveBorderItems is true. View wrappers are cached
 * per DrawingView, and title block or border access builds a fresh TitleBlockAndBorder each time
 * from the parent drawing's current resource settings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using iLogic;
using Inventor;
using Autodesk.iLogic.Interfaces;
using Autodesk.iLogic.Runtime.Resources;

namespace Autodesk.iLogic.Runtime
{
    public class CadDrawingSheet : ICadDrawingSheet
    {
        private Sheet m_sheet;
        /// <summary>
        /// Maps each sheet size enum to the name this class accepts and reports. Both the default
        /// and the custom size map to "Custom", and a size missing from the table is also reported
        /// as "Custom".
        /// </summary>
        private static readonly Dictionary<DrawingSheetSizeEnum, string> SizeNameTable = new Dictionary<DrawingSheetSizeEnum, string>()
        {
          {
            DrawingSheetSizeEnum.kDefaultDrawingSheetSize,
            "Custom"
          },
          {
            DrawingSheetSizeEnum.kCustomDrawingSheetSize,
            "Custom"
          },
          {
            DrawingSheetSizeEnum.kADrawingSheetSize,
            "A"
          },
          {
            DrawingSheetSizeEnum.kBDrawingSheetSize,
            "B"
          },
          {
            DrawingSheetSizeEnum.kCDrawingSheetSize,
            "C"
          },
          {
            DrawingSheetSizeEnum.kDDrawingSheetSize,
            "D"
          },
          {
            DrawingSheetSizeEnum.kEDrawingSheetSize,
            "E"
          },
          {
            DrawingSheetSizeEnum.kFDrawingSheetSize,
            "F"
          },
          {
            DrawingSheetSizeEnum.kA0DrawingSheetSize,
            "A0"
          },
          {
            DrawingSheetSizeEnum.kA1DrawingSheetSize,
            "A1"
          },
          {
            DrawingSheetSizeEnum.kA2DrawingSheetSize,
            "A2"
          },
          {
            DrawingSheetSizeEnum.kA3DrawingSheetSize,
            "A3"
          },
          {
            DrawingSheetSizeEnum.kA4DrawingSheetSize,
            "A4"
          },
          {
            DrawingSheetSizeEnum.k12x18InDrawingSheetSize,
            "12 x 18 (inches)"
          },
          {
            DrawingSheetSizeEnum.k18x24InDrawingSheetSize,
            "18 x 24 (inches)"
          },
          {
            DrawingSheetSizeEnum.k24x36InDrawingSheetSize,
            "24 x 36 (inches)"
          },
          {
            DrawingSheetSizeEnum.k30x42InDrawingSheetSize,
            "30 x 42 (inches)"
          },
          {
            DrawingSheetSizeEnum.k36x48InDrawingSheetSize,
            "36 x 48 (inches)"
          },
          {
            DrawingSheetSizeEnum.k9x12InDrawingSheetSize,
            "9 x 12 (inches), Portrait"
          }
    };
        private Dictionary<DrawingView, CadDrawingView> m_cadViews = new Dictionary<DrawingView, CadDrawingView>();
        private CadDrawing m_cadDrawing;
        private DrawingDocument m_doc;
        private InventorServerObject m_app;

        public CadDrawingSheet(CadDrawing cadDrawing, Inventor.Sheet sheet, Inventor.Application app)
          : this(cadDrawing, sheet, app as InventorServerObject)
        {
        }

        public CadDrawingSheet(CadDrawing cadDrawing, Sheet sheet, InventorServerObject server)
        {
            this.m_cadDrawing = cadDrawing;
            this.m_sheet = sheet;
            this.m_doc = this.m_cadDrawing.Document;
            this.m_app = server;
        }

        public void ChangeSize(double customHeight, double customWidth, bool MoveBorderItems)
        {
            this.ActivateSheetIfRequired();
            UnitsOfMeasure unitsOfMeasure = this.m_doc.UnitsOfMeasure;
            // The inputs are in the document's length units while the sheet stores database units,
            // so both values are converted before any comparison.
            customHeight = unitsOfMeasure.ConvertUnits(customHeight, unitsOfMeasure.LengthUnits, UnitsTypeEnum.kDatabaseLengthUnits);
            customWidth = unitsOfMeasure.ConvertUnits(customWidth, unitsOfMeasure.LengthUnits, UnitsTypeEnum.kDatabaseLengthUnits);
            // A request within 0.00001 database units of both the current height and the current
            // width changes nothing, and no border items move.
            double tolerance = 0.00001;
            if (Math.Abs(customHeight - this.m_sheet.Height) <= tolerance && Math.Abs(customWidth - this.m_sheet.Width) <= tolerance)
                return;
            // SideBoxes is built before Size, Orientation, Height or Width change, so it is
            // created against the old sheet dimensions.
            SideBoxes sideBoxes = new SideBoxes(this.m_sheet, this.SheetEdgeEpsilon());
            if (this.m_sheet.Size != DrawingSheetSizeEnum.kCustomDrawingSheetSize)
                this.m_sheet.Size = DrawingSheetSizeEnum.kCustomDrawingSheetSize;
            // Orientation follows the requested shape: height 20 and width 30 gives landscape, 30
            // and 20 gives portrait, and an exactly square request sets the default orientation. A
            // sheet already in the matching orientation is left alone.
            if (customHeight < customWidth && this.m_sheet.Orientation != PageOrientationTypeEnum.kLandscapePageOrientation)
                this.m_sheet.Orientation = PageOrientationTypeEnum.kLandscapePageOrientation;
            else if (customHeight > customWidth && this.m_sheet.Orientation != PageOrientationTypeEnum.kPortraitPageOrientation)
                this.m_sheet.Orientation = PageOrientationTypeEnum.kPortraitPageOrientation;
            else if (customWidth == customHeight)
                this.m_sheet.Orientation = PageOrientationTypeEnum.kDefaultPageOrientation;
            this.m_sheet.Height = customHeight;
            this.m_sheet.Width = customWidth;
            // Border items move only when the caller asks, and only after the new height and width
            // are in place.
            if (!MoveBorderItems)
                return;
            sideBoxes.MoveToNewEdge(this.m_app);
        }

        public void ChangeSize(string size, bool MoveBorderItems)
        {
            this.ActivateSheetIfRequired();
            foreach (KeyValuePair<DrawingSheetSizeEnum, string> keyValuePair in CadDrawingSheet.SizeNameTable)
            {
                // A name matches either exactly, ignoring case, or as the start of a table name
                // when it is longer than two characters. For example, "a3" selects A3 and "24 x"
                // selects "24 x 36 (inches)", while "A" matches only the exact "A" entry. The
                // first matching entry in the dictionary's enumeration wins.
                if (string.Equals(keyValuePair.Value, size, StringComparison.OrdinalIgnoreCase) || !string.IsNullOrEmpty(size) && size.Length > 2 && keyValuePair.Value.StartsWith(size, StringComparison.OrdinalIgnoreCase))
                {
                    this.ChangeSize(keyValuePair.Key, MoveBorderItems);
                    return;
                }
            }
            // Null, empty and unmatched names all end here with an ArgumentException that names
            // Sheet.ChangeSize.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, ExceptionMsgs.SheetSizeNotValid, "Sheet.ChangeSize", size));
        }

        public string Name
        {
            get
            {
                return this.m_sheet.Name;
            }
        }

        public double Height
        {
            get
            {
                UnitsOfMeasure unitsOfMeasure = this.m_doc.UnitsOfMeasure;
                // The height is returned in the document's length units, the reverse of the
                // conversion ChangeSize applies to its inputs.
                return unitsOfMeasure.ConvertUnits(this.m_sheet.Height, UnitsTypeEnum.kDatabaseLengthUnits, unitsOfMeasure.LengthUnits);
            }
        }

        public double Width
        {
            get
            {
                UnitsOfMeasure unitsOfMeasure = this.m_doc.UnitsOfMeasure;
                return unitsOfMeasure.ConvertUnits(this.m_sheet.Width, UnitsTypeEnum.kDatabaseLengthUnits, unitsOfMeasure.LengthUnits);
            }
        }

        public Sheet Sheet
        {
            get
            {
                return this.m_sheet;
            }
        }

        public string Size
        {
            get
            {
                string sizeName = string.Empty;
                // TryGetValue sets sizeName to null on failure, so this fallback replaces it with
                // "Custom".
                if (!CadDrawingSheet.SizeNameTable.TryGetValue(this.m_sheet.Size, out sizeName))
                    sizeName = "Custom";
                return sizeName;
            }
        }

        public ICadDrawingView get_View(string viewName)
        {
            foreach (DrawingView drawingView in this.m_sheet.DrawingViews)
            {
                // View names are compared exactly and case-sensitively, unlike sheet size names,
                // and no match throws an ArgumentException.
                if (string.Equals(drawingView.Name, viewName, StringComparison.Ordinal))
                    return this.LookUpView(drawingView);
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, ExceptionMsgs.DrawingViewNotFound, "Sheet.View", viewName));
        }

        public string TitleBlock
        {
            get
            {
                return this.SheetTitleBlockAndBorder.GetTitleBlockName();
            }
            set
            {
                // The property setter passes no prompted entries; callers who need them use
                // SetTitleBlock.
                this.SheetTitleBlockAndBorder.SetTitleBlock(value, Array.Empty<string>());
            }
        }

        public string Border
        {
            get
            {
                return this.SheetTitleBlockAndBorder.GetBorderName();
            }
            set
            {
                this.SheetTitleBlockAndBorder.SetBorder(value, Array.Empty<string>());
            }
        }

        public void SetTitleBlock(string titleBlockName, params string[] promptedEntries)
        {
            this.SheetTitleBlockAndBorder.SetTitleBlock(titleBlockName, promptedEntries);
        }

        public void SetBorder(string borderName, params string[] promptedEntries)
        {
            this.SheetTitleBlockAndBorder.SetBorder(borderName, promptedEntries);
        }

        private void ChangeSize(DrawingSheetSizeEnum size, bool MoveBorderItems)
        {
            // Requesting the size already in use returns at once, so border items are not moved.
            if (this.m_sheet.Size == size)
                return;
            // SideBoxes is created while the sheet still has its old size, before Size is
            // assigned.
            SideBoxes sideBoxes = new SideBoxes(this.m_sheet, this.SheetEdgeEpsilon());
            this.m_sheet.Size = size;
            if (!MoveBorderItems)
                return;
            sideBoxes.MoveToNewEdge(this.m_app);
        }

        internal DrawingDocument Document
        {
            get
            {
                return this.m_doc;
            }
        }

        internal InventorServerObject InventorServerObject
        {
            get
            {
                return this.m_app;
            }
        }

        private CadDrawingView LookUpView(DrawingView view)
        {
            CadDrawingView cadDrawingView;
            if (this.m_cadViews.TryGetValue(view, out cadDrawingView))
                return cadDrawingView;
            cadDrawingView = new CadDrawingView(view, this);
            this.m_cadViews[view] = cadDrawingView;
            return cadDrawingView;
        }

        private double SheetEdgeEpsilon()
        {
            double height = this.m_sheet.Height;
            double width = this.m_sheet.Width;
            // The edge distance is 1% of the longer side in database units; for example, a 27.94
            // by 43.18 sheet gives 0.4318.
            double fraction = 0.01;
            double longerSide;
            if (height > width)
                longerSide = height;
            else
                longerSide = width;
            return fraction * longerSide;
        }

        /// <summary>
        /// A new helper is built on every access, so changes to the parent drawing's
        /// ResourceFileName or KeepExtraResources apply to the next call.
        /// </summary>
        private TitleBlockAndBorder SheetTitleBlockAndBorder
        {
            get
            {
                return new TitleBlockAndBorder(this.m_sheet, this.m_doc, this.m_app, this.m_cadDrawing.ResourceFileName, this.m_cadDrawing.KeepExtraResources);
            }
        }

        internal bool ActivateSheetIfRequired()
        {
            // Returns true only when it activated the sheet. Activation happens only when this
            // sheet is not active and its IsModelSpaceSheet differs from the active sheet's, so
            // two ordinary sheets never switch here.
            if (this.m_sheet == this.m_doc.ActiveSheet)
                return false;
            if (this.m_sheet.IsModelSpaceSheet == this.m_doc.ActiveSheet.IsModelSpaceSheet)
                return false;
            this.m_sheet.Activate();
            return true;

        }
    }
}
