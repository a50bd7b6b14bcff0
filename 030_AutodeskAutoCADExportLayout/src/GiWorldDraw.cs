using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.GraphicsInterface;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// A drawing pass that records instead of showing: every property the entity sets and every
    /// piece of geometry it draws becomes an ObjectIngredient, in the order drawn.
    /// </summary>
    internal sealed class GiWorldDraw : WorldDraw
    {
        private readonly List<ObjectIngredient> _ingredients = new List<ObjectIngredient>();
        private readonly GiWorldGeometry _geometry;

        internal GiWorldDraw(Database sourceDb, ViewportDataCache vpCache)
        {
            SourceDatabase = sourceDb;
            ViewportCache = vpCache;
            GiDrawableTraits = new GiDrawableTraits(this);
            _geometry = new GiWorldGeometry(this);
        }

        internal Database SourceDatabase { get; private set; }
        internal ViewportDataCache ViewportCache { get; private set; }
        internal Entity SourceEntity { get; set; }
        internal GiDrawableTraits GiDrawableTraits { get; private set; }
        internal List<ObjectIngredient> Ingredients { get { return _ingredients; } }

        public override WorldGeometry Geometry { get { return _geometry; } }
        public override SubEntityTraits SubEntityTraits { get { return GiDrawableTraits; } }

        internal void Add(ObjectIngredient ingredient)
        {
            _ingredients.Add(ingredient);
        }
    }

    /// <summary>The viewport-dependent pass; it records into the same ingredients as its world pass.</summary>
    internal sealed class GiViewportDraw : ViewportDraw
    {
        private readonly GiWorldDraw _worldDraw;

        internal GiViewportDraw(GiWorldDraw worldDraw)
        {
            _worldDraw = worldDraw;
        }

        public override WorldGeometry Geometry { get { return _worldDraw.Geometry; } }
        public override SubEntityTraits SubEntityTraits { get { return _worldDraw.SubEntityTraits; } }
    }

    /// <summary>
    /// Geometry sink: a plain entity drawn becomes a copy of itself; a drawable that draws itself
    /// in turn (a custom object) is drawn into the same pass.
    /// </summary>
    internal sealed class GiWorldGeometry : WorldGeometry
    {
        private readonly GiWorldDraw _owner;

        internal GiWorldGeometry(GiWorldDraw owner)
        {
            _owner = owner;
        }

        public override bool Draw(Drawable value)
        {
            Entity ent = value as Entity;
            if (ent == null)
            {
                return false;
            }
            // The host's own entities are plain geometry; a plug-in's entity draws itself in turn.
            if (ent.GetRXClass().AppName != "ObjectDBX Classes")
            {
                return ent.WorldDraw(_owner);
            }
            _owner.Add(new ObjectIngredient((DBObject)ent.Clone()));
            return true;
        }
    }
}
