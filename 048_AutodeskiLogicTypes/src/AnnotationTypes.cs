/*
 * Defines the option and position-spec objects that annotation calls receive: balloon numbering
 * settings, the curve chosen by a sheet point, and where dimension text goes. Each spec stores a
 * DocumentUnitsPoint2d, and implicit conversions let a caller pass a bare point where a spec is
 * expected, with the target type deciding which dimension kind it is. Linear dimension text can
 * instead be placed by an offset measured from a reference point along a direction.
 */
using Inventor;

namespace Autodesk.iLogic.Types
{
    public class BalloonPartsListOptions
    {
        /// <summary>
        /// Defaults to the parts-only level; NumberingScheme is created here because it has no
        /// setter, so callers change its properties rather than replace the object.
        /// </summary>
        public BalloonPartsListOptions()
        {
            Level = PartsListLevelEnum.kPartsOnly;
            NumberingScheme = new BalloonNumberingOptions();
        }

        public PartsListLevelEnum Level { get; set; }

        public BalloonNumberingOptions NumberingScheme { get; }
    }

    public class BalloonNumberingOptions
    {
        /// <summary>
        /// These defaults give single-digit decimal numbers separated by a period unless a caller
        /// overrides them.
        /// </summary>
        public int MinimumDigits { get; set; } = 1;

        public string Delimiter { get; set; } = ".";

        public NumberingSchemeEnum NumberingScheme { get; set; } = NumberingSchemeEnum.kDecimalNumbering;
    }

    public class CurveChoiceSpec
    {
        public CurveChoiceSpec(DocumentUnitsPoint2d point) => Point = point;

        public DocumentUnitsPoint2d Point { get; }

        public static implicit operator CurveChoiceSpec(DocumentUnitsPoint2d point) => new CurveChoiceSpec(point);
    }

    public class DimensionTextPositionSpec
    {
        /// <summary>
        /// The base class has no implicit conversion; only the subclasses below do, so passing a
        /// point picks the dimension kind from the parameter type.
        /// </summary>
        public DimensionTextPositionSpec(DocumentUnitsPoint2d point) => Point = point;

        public DocumentUnitsPoint2d Point { get; }
    }

    public class AngularDimensionTextPositionSpec : DimensionTextPositionSpec
    {
        public AngularDimensionTextPositionSpec(DocumentUnitsPoint2d point) : base(point) { }

        public static implicit operator AngularDimensionTextPositionSpec(DocumentUnitsPoint2d point) => new AngularDimensionTextPositionSpec(point);
    }

    public class RadiusDimensionTextPositionSpec : DimensionTextPositionSpec
    {
        public RadiusDimensionTextPositionSpec(DocumentUnitsPoint2d point) : base(point) { }

        public static implicit operator RadiusDimensionTextPositionSpec(DocumentUnitsPoint2d point) => new RadiusDimensionTextPositionSpec(point);
    }

    public class DiameterDimensionTextPositionSpec : DimensionTextPositionSpec
    {
        public DiameterDimensionTextPositionSpec(DocumentUnitsPoint2d point) : base(point) { }

        public static implicit operator DiameterDimensionTextPositionSpec(DocumentUnitsPoint2d point) => new DiameterDimensionTextPositionSpec(point);
    }

    public class LinearDimensionTextPositionSpec : DimensionTextPositionSpec
    {
        private readonly LinearDimensionTextOffset _textOffset;

        public LinearDimensionTextPositionSpec(DocumentUnitsPoint2d point) : base(point) { }

        /// <summary>
        /// Passes a null point to the base, so a spec built this way has only Offset set, while the
        /// point constructor leaves Offset null; readers must check which one is non-null.
        /// </summary>
        public LinearDimensionTextPositionSpec(LinearDimensionTextOffset textOffset) : base(null) => _textOffset = textOffset;

        public LinearDimensionTextOffset Offset => _textOffset;

        public static implicit operator LinearDimensionTextPositionSpec(DocumentUnitsPoint2d point) => new LinearDimensionTextPositionSpec(point);

        public static implicit operator LinearDimensionTextPositionSpec(LinearDimensionTextOffset offset) => new LinearDimensionTextPositionSpec(offset);
    }

    public class LinearDimensionTextReference
    {
        private readonly Point2d _point;
        private readonly UnitVector2d _offsetDirection;

        /// <summary>
        /// Holds raw Inventor Point2d and UnitVector2d values rather than document-units wrappers,
        /// so no unit conversion happens here.
        /// </summary>
        public LinearDimensionTextReference(Point2d point, UnitVector2d offsetDirection)
        {
            _point = point;
            _offsetDirection = offsetDirection;
        }

        public Point2d Point => _point;

        public UnitVector2d OffsetDirection => _offsetDirection;
    }

    public class LinearDimensionTextOffset
    {
        private readonly LinearDimensionTextReference _reference;
        private readonly int _offset;

        public LinearDimensionTextOffset(LinearDimensionTextReference reference, int offset)
        {
            _reference = reference;
            _offset = offset;
        }

        public LinearDimensionTextReference Reference => _reference;

        public int Offset => _offset;
    }
}
