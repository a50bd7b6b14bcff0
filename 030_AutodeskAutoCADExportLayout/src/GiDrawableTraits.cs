/*
 * Tracks the current color, layer, linetype, lineweight and linetype scale of a recording pass. It
 * appends an ObjectIngredient to the owning GiWorldDraw only when a setter receives a value
 * different from the one it holds, so these ingredients fall between the recorded geometry in call
 * order. When Initialize runs before a drawable is recorded, the first setting of each trait is
 * compared with a placeholder.
 */
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.GraphicsInterface;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// The traits of a recording pass: each setting that changes is recorded as an ingredient, so
    /// the geometry that follows takes it. Names are recorded, since the target drawing has its own ids.
    /// </summary>
    internal sealed class GiDrawableTraits : DrawableTraits
    {
        private readonly GiWorldDraw _owner;
        private EntityColor _color;
        private ObjectId _layer;
        private ObjectId _lineType;
        private LineWeight _lineWeight;
        private double _linetypeScale;

        /// <summary>
        /// The fields keep their default values until Initialize is called.
        /// </summary>
        internal GiDrawableTraits(GiWorldDraw owner)
        {
            _owner = owner;
        }

        /// <summary>Forgets the settings, so the next value of each is recorded.</summary>
        internal void Initialize()
        {
            // These are placeholders. A later set equal to one of them, for example
            // ByLineWeightDefault, records nothing.
            _color = new EntityColor(ColorMethod.None, 0);
            _layer = ObjectId.Null;
            _lineType = ObjectId.Null;
            _lineWeight = LineWeight.ByLineWeightDefault;
            _linetypeScale = -1.0;
        }

        public override EntityColor TrueColor
        {
            get { return _color; }
            set
            {
                if (_color.Equals(value)) return;
                _color = value;
                _owner.Add(new ObjectIngredient(value));
            }
        }

        public override ObjectId Layer
        {
            get { return _layer; }
            set
            {
                if (_layer == value) return;
                _layer = value;
                // The field is updated even when the id does not open as a symbol table record. In
                // that case no ingredient is written, and a repeat of the same id is ignored as
                // well.
                SymbolTableRecord rec = value.IsValid ? value.GetObject(OpenMode.ForRead) as SymbolTableRecord : null;
                if (rec != null) _owner.Add(new ObjectIngredient(rec.Name, ObjectIngredient.IngType.Layer));
            }
        }

        public override ObjectId LineType
        {
            get { return _lineType; }
            set
            {
                if (_lineType == value) return;
                _lineType = value;
                SymbolTableRecord rec = value.IsValid ? value.GetObject(OpenMode.ForRead) as SymbolTableRecord : null;
                if (rec != null) _owner.Add(new ObjectIngredient(rec.Name, ObjectIngredient.IngType.Linetype));
            }
        }

        public override LineWeight LineWeight
        {
            get { return _lineWeight; }
            set
            {
                if (_lineWeight == value) return;
                _lineWeight = value;
                _owner.Add(new ObjectIngredient(value));
            }
        }

        public override double LineTypeScale
        {
            get { return _linetypeScale; }
            set
            {
                // The values are compared exactly, so any difference, however small, records a new
                // ingredient.
                if (_linetypeScale == value) return;
                _linetypeScale = value;
                _owner.Add(new ObjectIngredient(value, ObjectIngredient.IngType.LinetypeScale));
            }
        }
    }
}
