// Stand-in for the second CAD host's Sheet: not the real host.
using System;
using System.Collections.Generic;

namespace Inventor
{
    /// <summary>One sheet of a drawing, sizes in database units (cm), anchored at the origin.</summary>
    public class Sheet
    {
        // Width and height (landscape) of the standard sizes, in cm.
        private static readonly Dictionary<DrawingSheetSizeEnum, double[]> StandardSizes = new Dictionary<DrawingSheetSizeEnum, double[]>
        {
            { DrawingSheetSizeEnum.kADrawingSheetSize, new[] { 27.94, 21.59 } },
            { DrawingSheetSizeEnum.kBDrawingSheetSize, new[] { 43.18, 27.94 } },
            { DrawingSheetSizeEnum.kCDrawingSheetSize, new[] { 55.88, 43.18 } },
            { DrawingSheetSizeEnum.kDDrawingSheetSize, new[] { 86.36, 55.88 } },
            { DrawingSheetSizeEnum.kEDrawingSheetSize, new[] { 111.76, 86.36 } },
            { DrawingSheetSizeEnum.kFDrawingSheetSize, new[] { 101.6, 71.12 } },
            { DrawingSheetSizeEnum.kA0DrawingSheetSize, new[] { 118.9, 84.1 } },
            { DrawingSheetSizeEnum.kA1DrawingSheetSize, new[] { 84.1, 59.4 } },
            { DrawingSheetSizeEnum.kA2DrawingSheetSize, new[] { 59.4, 42.0 } },
            { DrawingSheetSizeEnum.kA3DrawingSheetSize, new[] { 42.0, 29.7 } },
            { DrawingSheetSizeEnum.kA4DrawingSheetSize, new[] { 29.7, 21.0 } },
            { DrawingSheetSizeEnum.k12x18InDrawingSheetSize, new[] { 45.72, 30.48 } },
            { DrawingSheetSizeEnum.k18x24InDrawingSheetSize, new[] { 60.96, 45.72 } },
            { DrawingSheetSizeEnum.k24x36InDrawingSheetSize, new[] { 91.44, 60.96 } },
            { DrawingSheetSizeEnum.k30x42InDrawingSheetSize, new[] { 106.68, 76.2 } },
            { DrawingSheetSizeEnum.k36x48InDrawingSheetSize, new[] { 121.92, 91.44 } },
            { DrawingSheetSizeEnum.k9x12InDrawingSheetSize, new[] { 22.86, 30.48 } }
        };

        private readonly DrawingDocument drawing;
        private DrawingSheetSizeEnum size;
        private double height, width;

        internal Sheet(DrawingDocument drawing) { this.drawing = drawing; }

        public string Name { get; set; }

        /// <summary>Setting a standard size sets the height and width with it.</summary>
        public DrawingSheetSizeEnum Size
        {
            get { return size; }
            set
            {
                size = value;
                if (StandardSizes.TryGetValue(value, out double[] wh))
                {
                    width = wh[0];
                    height = wh[1];
                }
            }
        }

        /// <summary>Only a custom size sheet takes a height or width.</summary>
        public double Height
        {
            get { return height; }
            set { CheckCustom(); height = value; }
        }

        public double Width
        {
            get { return width; }
            set { CheckCustom(); width = value; }
        }

        private void CheckCustom()
        {
            if (size != DrawingSheetSizeEnum.kCustomDrawingSheetSize)
                throw new InvalidOperationException("Height and width can only be set on a custom size sheet.");
        }

        public PageOrientationTypeEnum Orientation { get; set; }

        public bool IsModelSpaceSheet { get; set; }

        /// <summary>Status bits of the sheet; 0 when it can be edited.</summary>
        public int Status { get; set; }

        public void Activate() { drawing.ActiveSheet = this; }

        public List<DrawingView> DrawingViews { get; } = new List<DrawingView>();

        public List<PartsList> PartsLists { get; } = new List<PartsList>();

        public List<HoleTable> HoleTables { get; } = new List<HoleTable>();

        public List<RevisionTable> RevisionTables { get; } = new List<RevisionTable>();

        public List<CustomTable> CustomTables { get; } = new List<CustomTable>();

        public Balloons Balloons { get; } = new Balloons();

        public Border Border { get; internal set; }

        public TitleBlock TitleBlock { get; internal set; }

        /// <summary>Places a title block of the definition; the prompted entries fill its prompts in order.</summary>
        public TitleBlock AddTitleBlock(object TitleBlockDefinition, object Location, object PromptStrings)
        {
            var definition = (TitleBlockDefinition)TitleBlockDefinition;
            // The location must be an actual TitleBlockLocationEnum value here, because a null or
            // missing argument fails this cast, whereas the host's AddTitleBlock treats the
            // location argument as optional.
            TitleBlock = new TitleBlock(this, definition, (TitleBlockLocationEnum)Location);
            TitleBlock.FillPrompts(PromptStrings as string[]);
            return TitleBlock;
        }

        public Border AddBorder(object BorderDefinition, object PromptStrings)
        {
            Border = new Border(this, (BorderDefinition)BorderDefinition);
            Border.FillPrompts(PromptStrings as string[]);
            return Border;
        }

        /// <summary>Places the drawing's default border (the stand-in takes none of the layout options).</summary>
        public Border AddDefaultBorder(object XZones, object XLabelFormat, object YZones, object YLabelFormat, object TextMargin,
            object CenterMarkSize, object LineWeight, object TextStyle, object DrawXZoneLines, object DrawYZoneLines,
            object Margins, object DeleteTitleBlock, object CenterMarks, object Options)
        {
            var definition = drawing.BorderDefinitions.Find(d => d.IsDefault);
            if (definition == null)
            {
                definition = new BorderDefinition(drawing, "Default Border") { IsDefault = true };
                drawing.BorderDefinitions.Add(definition);
            }
            Border = new Border(this, definition);
            return Border;
        }

        public GeometryIntent CreateGeometryIntent(object Geometry, object Intent)
        {
            return new GeometryIntent(Geometry, Intent);
        }

        internal DrawingDocument Drawing => drawing;
    }
}
