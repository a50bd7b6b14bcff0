/*
 * Stores one drawing step as a type tag plus a boxed value: either a piece of geometry or one
 * property (color, layer, linetype, lineweight, plot style, text style, linetype scale). Each
 * typed getter first checks the tag and throws InvalidInput on a mismatch, so callers such as
 * DrawnGeometryCollector test the Is... flags before reading a value. SetPropertyAsCurrent applies
 * a property ingredient to a database's current settings, resolving names through that database's
 * symbol tables and dictionaries.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.ExportLayout
{
  /// <summary>
  /// Carries a plot style either as a name to be looked up (type ById) or as a bare type with a
  /// null name, so it does not depend on object ids from any particular database.
  /// </summary>
  internal struct PlotStyleIndependentDescriptor
  {
    internal string Name;
    internal PlotStyleNameType Type;
    /// <summary>
    /// The type-only form leaves Name null; reading PlotStyleName on such an ingredient throws
    /// KeyNotFound, so callers check PlotStyleType first.
    /// </summary>
    internal PlotStyleIndependentDescriptor(PlotStyleNameType t)
    {
      Name = null;
      Type = t;
    }
    /// <summary>
    /// A named plot style is always ById, which routes SetPropertyAsCurrent to the plot style name
    /// dictionary lookup.
    /// </summary>
    internal PlotStyleIndependentDescriptor(string n)
    {
      Name = n;
      Type = PlotStyleNameType.PlotStyleNameById;
    }
  }
  // maintains a natural ordering of how a renderer might
  // typically "expect" promitive attributes to be set
  // when processing geometry
  internal sealed class ObjectIngredient
  {
    internal enum IngType : int
    {
      Geometry = 0,
      Color,
      Layer,
      Linetype,
      LineWeight,
      PlotStyle,
      TextStyle,
      LinetypeScale
    }

    /// <summary>
    /// The tag decides which getter may read _ing; each constructor pairs it with a value of the
    /// matching runtime type, which is what makes the unboxing casts in the getters hold.
    /// </summary>
    private IngType _dataType;
    private Object _ing;

    internal ObjectIngredient (DBObject dbobj)
    {
      _ing = dbobj;
      _dataType = IngType.Geometry;
    }
    internal ObjectIngredient(EntityColor clr)
    {
      _ing = clr;
      _dataType = IngType.Color;
    }
    internal ObjectIngredient(LineWeight lw)
    {
      _ing = lw;
      _dataType = IngType.LineWeight;
    }
    /// <summary>
    /// Only Layer, Linetype and TextStyle are named properties; for example ("Red", IngType.Color)
    /// throws InvalidInput, because colors must come through the EntityColor constructor.
    /// </summary>
    internal ObjectIngredient(string nam, IngType typ)
    {
      if (((typ != IngType.Layer) && (typ != IngType.Linetype)) && (typ != IngType.TextStyle))
      {
        throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput, "Incorrect ingredient type");
      }
      _ing = nam;
      _dataType = typ;
    }
    internal ObjectIngredient(PlotStyleIndependentDescriptor psid)
    {
      _ing = psid;
      _dataType = IngType.PlotStyle;
    }
    /// <summary>
    /// A double is accepted only as a linetype scale, since no other tag stores a number.
    /// </summary>
    internal ObjectIngredient(double value, IngType typ)
    {
      if (typ != IngType.LinetypeScale)
      {
        throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput, "Incorrect ingredient type");
      }
      _ing = value;
      _dataType = typ;
    }

    internal bool IsGeometry { get { return (_dataType == IngType.Geometry); } }

    internal bool IsColor { get {return (_dataType == IngType.Color);} }

    internal bool IsLayer { get { return (_dataType == IngType.Layer); } }

    internal bool IsLinetype { get { return (_dataType == IngType.Linetype); } }

    internal bool IsLineWeight { get { return (_dataType == IngType.LineWeight); } }

    internal bool IsPlotStyle { get{ return (_dataType == IngType.PlotStyle);} }

    internal bool IsTextStyle { get { return (_dataType == IngType.TextStyle); } }

    internal bool IsLinetypeScale { get{ return (_dataType == IngType.LinetypeScale);}} 

    /// <summary>
    /// Both checks are needed: the tag check catches a wrong kind, and the cast check catches a
    /// Geometry ingredient built from a null DBObject.
    /// </summary>
    internal DBObject Geometry { 
      get
      {
        if (_dataType != IngType.Geometry)
        {
          throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput);
        }
        DBObject dbo = _ing as DBObject;
        if (dbo == null)
        {
          throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput);
        }
        return dbo;
      } 
    }
    internal EntityColor Color
    {
      get
      {
        if (_dataType != IngType.Color)
        {
          throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput);
        }
        return ((EntityColor)_ing);
      }
    }
    internal string LayerName
    {
      get
      {
        if (_dataType != IngType.Layer)
        {
          throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput);
        }
        string lname = _ing as string;
        if (lname == null)
        {
          throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput);
        }
        return lname;
      }
    }
    internal string LinetypeName
    {
      get
      { 
        if (_dataType != IngType.Linetype)
        {
          throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput);
        }
        string ltname = _ing as string;
        if (ltname == null)
        {
          throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput);
        }
        return ltname;
      }
    }
    internal LineWeight LineWeight
    {
      get
      {
        if (_dataType != IngType.LineWeight)
        {
          throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput);
        }
        return ((LineWeight)_ing);
      }
    }
    internal string PlotStyleName
    {
      get {
        if (_dataType != IngType.PlotStyle)
        {
          throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput);
        }
        // Unboxes a copy of the struct, so its fields cannot be changed through the ingredient.
        PlotStyleIndependentDescriptor psid = (PlotStyleIndependentDescriptor)_ing;   
        if (psid.Name == null)
        {
          throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.KeyNotFound);
        }
        return psid.Name;
      }
    }
    internal PlotStyleNameType PlotStyleType
    {
      get {
        if (_dataType != IngType.PlotStyle)
        {
          throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput);
        }
        PlotStyleIndependentDescriptor psid = (PlotStyleIndependentDescriptor)_ing;
        return psid.Type;        
      }  
    }
    internal string TextStyleName
    {
      get
      {
        if (_dataType != IngType.TextStyle)
        {
          throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput);
        }
        string tsname = _ing as string;
        if (tsname == null)
        {
          throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput);
        }
        return tsname;
      }
    }
    internal double LinetypeScale
    {
      get
      {
        if (_dataType != IngType.LinetypeScale)
        {
          throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput);
        }
        return ((double)_ing);
      }
    }
    /// <summary>
    /// Writes the value onto the database's current settings (Clayer, Celtype, Textstyle,
    /// PlotStyleNameId, Cecolor or Celweight) so that later-created entities pick it up. A name
    /// missing from the target database's table leaves the current setting unchanged, and a
    /// geometry ingredient throws.
    /// </summary>
    internal void SetPropertyAsCurrent(Database db, Transaction trans)
    {
      if (IsGeometry)
      {
        throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput, "Current ingredient is not a property");
      }
      if (IsLayer)
      {
        LayerTable lt = trans.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
        // Has guards the indexer, so a layer named only in the source drawing is silently skipped
        // and Clayer keeps its old value.
        if ((lt != null) && lt.Has(LayerName))
        {
          ObjectId newCLayerId = lt[LayerName];
          if (!newCLayerId.IsNull)
          {
            db.Clayer = newCLayerId;
          }
        }
      }
      else if (IsLinetype)
      {
        LinetypeTable lt = trans.GetObject(db.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
        if ((lt != null) && lt.Has(LinetypeName))
        {
          ObjectId newCElType = lt[LinetypeName];
          if (!newCElType.IsNull)
          {
            db.Celtype = newCElType;
          }
        }
      }
      else if (IsTextStyle)
      {
        TextStyleTable tst = trans.GetObject(db.TextStyleTableId, OpenMode.ForRead) as TextStyleTable;
        if ((tst != null) && tst.Has(TextStyleName))
        {
          ObjectId newCTStyle = tst[TextStyleName];
          if (!newCTStyle.IsNull)
          {
            db.Textstyle = newCTStyle;
          }
        }
      }
      else if (IsPlotStyle)
      {
        // Only ById needs a real object id: a name such as "Style1" is resolved through the plot
        // style name dictionary, while any other type is stored with ObjectId.Null because it
        // refers to no dictionary entry.
        if (PlotStyleType == PlotStyleNameType.PlotStyleNameById)
        {
          DBDictionary lnd = trans.GetObject(db.PlotStyleNameDictionaryId, OpenMode.ForRead) as DBDictionary;
          if (lnd != null && lnd.Contains(PlotStyleName))
          {
            ObjectId newCPlotStyleId = lnd.GetAt(PlotStyleName);
            if (!newCPlotStyleId.IsNull)
            {
              db.PlotStyleNameId = new PlotStyleDescriptor(newCPlotStyleId, PlotStyleNameType.PlotStyleNameById);
            }
          }
        }
        else
        {
          db.PlotStyleNameId = new PlotStyleDescriptor(ObjectId.Null, PlotStyleType);
        }
      }
      else if (IsColor)
      {
        // Cecolor takes a Color, so the stored EntityColor is converted first.
        Autodesk.AutoCAD.Colors.Color c = Autodesk.AutoCAD.Colors.Color.FromEntityColor(this.Color);
        db.Cecolor = c;
      }
      else if (IsLineWeight)
      {
        db.Celweight = this.LineWeight;
      }
    }
  } 
}
