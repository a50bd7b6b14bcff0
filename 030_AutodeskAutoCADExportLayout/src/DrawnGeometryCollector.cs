using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.ExportLayout
{
  /// <summary>
  /// Replays one source entity's drawn output and appends each drawn entity to a target drawing,
  /// together with the properties that were current when it was drawn.
  /// </summary>
  internal sealed class DrawnGeometryCollector
  {
    private Entity _sourceEntity = null;
    private ViewportDataCache _sourceVpCache = null;
    private Database _targetDb = null;
    private ObjectIdCollection _newObjCollection = null;
    private BlockTableRecord _assignedOwner = null;
    private Dictionary<ObjectId, ObjectId> _entIdToLinetypeIdMap = null;

    internal DrawnGeometryCollector (Entity ent, ViewportDataCache vp, Database targDb, BlockTableRecord assignedOwner, Dictionary<ObjectId, ObjectId> entIdToLinetypeIdMap)
    {
      _sourceEntity = ent;
      _sourceVpCache = vp;
      _targetDb = targDb;
      _newObjCollection = new ObjectIdCollection();
      _assignedOwner = assignedOwner;
      _entIdToLinetypeIdMap = entIdToLinetypeIdMap;
    }
    /// <summary>
    /// With no owner given, entities go to the target's model space, and linetype fixups are kept
    /// in a private map.
    /// </summary>
    internal DrawnGeometryCollector (Entity ent, ViewportDataCache vp, Database targDb)
    {
      _sourceEntity = ent;
      _sourceVpCache = vp;
      _targetDb = targDb;
      _newObjCollection = new ObjectIdCollection();
      _assignedOwner = null;  // we'll use model space by default
      _entIdToLinetypeIdMap = new Dictionary<ObjectId,ObjectId>();
    }

    internal void GenerateAndAppend()
    {
      Database sourceDb = _sourceEntity.Database;
      GiWorldDraw gw = new GiWorldDraw(sourceDb, _sourceVpCache);
      gw.SourceEntity = _sourceEntity;
      gw.GiDrawableTraits.Initialize();
      // Seeding the traits with the entity's own attributes means later ingredients only record
      // changes from this starting set.
      _sourceEntity.SetAttributes(gw.GiDrawableTraits);   // pre-populate default values (we're just going to progressively "diff" deviations from this set)
      // we fallback to viewport draw if our geometry doesn't need to do any custom rendering
      if (!_sourceEntity.WorldDraw(gw))
      {
        GiViewportDraw gv = new GiViewportDraw(gw);
        _sourceEntity.ViewportDraw(gv);
      }

      // The running state starts from the target's current settings. Each property ingredient
      // replaces one part, and every geometry item that follows takes the state in force at that
      // point.
      ObjectId currLayerId = _targetDb.Clayer;
      ObjectId currLinetypeId = _targetDb.Celtype;
      Autodesk.AutoCAD.Colors.Color currColor = _targetDb.Cecolor;
      LineWeight currLineweight = _targetDb.Celweight;
      ObjectId currTextStyleId = _targetDb.Textstyle;
      PlotStyleDescriptor currPlotStyle = _targetDb.PlotStyleNameId;
      double currLtScale = _targetDb.Celtscale;

      using (Transaction t = _targetDb.TransactionManager.StartTransaction())
      {
        ObjectId msid = SymbolUtilityServices.GetBlockModelSpaceId(_targetDb);
        BlockTableRecord mspace = t.GetObject(msid, OpenMode.ForWrite, false, true) as BlockTableRecord;

        foreach (ObjectIngredient item in gw.Ingredients)
        {
          if (!item.IsGeometry)
          {
            if (item.IsLayer)
            {
              LayerTable lt = t.GetObject(_targetDb.LayerTableId, OpenMode.ForRead) as LayerTable;
              if ((lt != null) && lt.Has(item.LayerName))
              {
                ObjectId newCLayerId = lt[item.LayerName];
                // A layer name beginning with '*' is not used. The entity falls back to the
                // target's current layer instead. This check indexes [0], so an empty layer name
                // would throw.
                if (!newCLayerId.IsNull && item.LayerName[0] != '*')
                {
                    currLayerId = newCLayerId;
                }
                else
                {
                  currLayerId = _targetDb.Clayer;
                }
              }
            }          
            else if (item.IsLinetype)
            {
              LinetypeTable lt = t.GetObject(_targetDb.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
              if ((lt != null) && (lt.Has(item.LinetypeName)))
              {
                ObjectId newCLinetypeId = lt[item.LinetypeName];
                if (!newCLinetypeId.IsNull)
                {
                  currLinetypeId = newCLinetypeId;
                }
              }
            }
            else if (item.IsTextStyle)
            {
              TextStyleTable tst = t.GetObject(_targetDb.TextStyleTableId, OpenMode.ForRead) as TextStyleTable;
              if ((tst != null) && tst.Has(item.TextStyleName))
              {
                ObjectId newCTextStyleId = tst[item.TextStyleName];
                if (!newCTextStyleId.IsNull)
                {
                  currTextStyleId = newCTextStyleId;
                }
              }
            }
            else if (item.IsPlotStyle)
            {
              if (item.PlotStyleType == PlotStyleNameType.PlotStyleNameById)
              {
                DBDictionary lnd = t.GetObject(_targetDb.PlotStyleNameDictionaryId, OpenMode.ForRead) as DBDictionary;
                if (lnd != null && lnd.Contains(item.PlotStyleName))
                {
                  ObjectId newCPlotStyleId = lnd.GetAt(item.PlotStyleName);
                  if (!newCPlotStyleId.IsNull)
                  {
                    currPlotStyle = new PlotStyleDescriptor(newCPlotStyleId, PlotStyleNameType.PlotStyleNameById);
                  }
                }
              }
              else
              {
                currPlotStyle = new PlotStyleDescriptor(ObjectId.Null, item.PlotStyleType);
              }
            }
            else if (item.IsColor)
            {
              currColor = Autodesk.AutoCAD.Colors.Color.FromEntityColor(item.Color);
            }
            else if (item.IsLineWeight)
            {
              currLineweight = item.LineWeight;
            }
            else if (item.IsLinetypeScale)
            {
              currLtScale = item.LinetypeScale;
            }
          }
          else
          {
            Entity e = item.Geometry as Entity;
            if (e != null)
            {
              e.LayerId = currLayerId;
              // A linetype id from another database cannot be assigned directly. The entity keeps
              // its default linetype for now, and the id is recorded after the append.
              if (currLinetypeId.Database == _targetDb)   // this is a hack to skip adding any line types that are non-standard / not present in drawing
              {                                           // and old drawing corruption reasons
                e.LinetypeId = currLinetypeId;
              }
              // Setting some colors on an entity can raise an exception.  If that happens when trying to (re)map 
              // the current color back onto the entity, we fall back to the database's current color so that we don't crash:

              try
              {
                // A None color must not be assigned as is. Index 7 is used instead so the entity
                // still has a visible color.
                if (!currColor.IsNone)
                {
                  e.Color = currColor;
                }
                else
                {
                  // we check 'IsNone' because assigning a color without any color method would tell AutoCAD explicitly
                  // that we want to be no color; color index 7 maps to black/white instead

                  e.Color = Autodesk.AutoCAD.Colors.Color.FromColorIndex(ColorMethod.ByAci, (short)7);
                }
              }
              catch (Autodesk.AutoCAD.Runtime.Exception)
              {
                e.Color = _targetDb.Cecolor;
              }
              e.LineWeight = currLineweight;
              e.PlotStyleNameId = currPlotStyle;
              e.LinetypeScale = currLtScale;

              // Settings are read once per entity. When they are null, no xdata is written.
              CustomObjectConversionSettings settings = Engine.Instance().ConversionSettings; 
              bool doAppendXData = (settings != null && settings.NeedToAddXData);
              if (doAppendXData)
              {
                // if the regapp for ac exportlayout doesn't exist, create it in the target drawing db.
                // don't worry about removing at a later time, perhaps we use this as a stamp for this
                // plug-in's data
                RegAppTable regApps = t.GetObject(_targetDb.RegAppTableId, OpenMode.ForRead) as RegAppTable;
                // Xdata needs its application name registered in the target before it is attached.
                // The table is reopened for write only when the name is missing.
                if (!regApps.Has("ACEXPORTLAYOUT"))
                {
                  RegAppTableRecord exportLayoutApp = new RegAppTableRecord();
                  exportLayoutApp.Name = "ACEXPORTLAYOUT";
                  RegAppTable regAppsForWrite = t.GetObject(_targetDb.RegAppTableId, OpenMode.ForWrite) as RegAppTable;
                  regAppsForWrite.Add(exportLayoutApp);
                  t.AddNewlyCreatedDBObject(exportLayoutApp, true);
                }

                // construct and set xdata on this entity
                ResultBuffer xb = new ResultBuffer();
                // The application name must come first in the buffer. Fields follow in this order:
                // class name, handle, then the source entity's own xdata, each only if its flag is
                // set.
                xb.Add(new TypedValue((int)DxfCode.ExtendedDataRegAppName, "ACEXPORTLAYOUT"));

                // process each flag in our settings and add xdata as appropriate
                if(settings.AppendOriginalEntityClassName)
                {
                  xb.Add(new TypedValue((int)DxfCode.ExtendedDataAsciiString, _sourceEntity.GetRXClass().Name));
                }
                if(settings.AppendOriginalEntityHandle)
                {
                  xb.Add(new TypedValue((int)DxfCode.ExtendedDataAsciiString, _sourceEntity.Handle.ToString()));
                }
                if(settings.AppendOriginalEntityXData)
                {
                  // get whatever xdata this entity had and add it ot our set
                  ResultBuffer sourceXb = _sourceEntity.XData;
                  if(sourceXb != null)
                  {
                    ResultBufferEnumerator xbEtor = sourceXb.GetEnumerator();
                    while(xbEtor.MoveNext())
                    {
                      TypedValue tv = xbEtor.Current;
                      // each application named in the source xdata must also be registered in the target
                      if (tv.TypeCode == (int)DxfCode.ExtendedDataRegAppName && !regApps.Has((string)tv.Value))
                      {
                        RegAppTableRecord sourceApp = new RegAppTableRecord();
                        sourceApp.Name = (string)tv.Value;
                        RegAppTable regAppsForWrite = t.GetObject(_targetDb.RegAppTableId, OpenMode.ForWrite) as RegAppTable;
                        regAppsForWrite.Add(sourceApp);
                        t.AddNewlyCreatedDBObject(sourceApp, true);
                      }
                      xb.Add(tv);
                    }
                  }
                }
                e.XData = xb;
              }

              // Only single-line and multi-line text carry a text style. Other entities ignore the
              // current text style.
              if (e is DBText)
              {
                DBText dbText = e as DBText;
                if (dbText != null)
                {
                  dbText.TextStyleId = currTextStyleId;
                }
              }
              else if (e is MText)
              {
                MText mText = e as MText;
                if (mText != null)
                {
                  mText.TextStyleId = currTextStyleId;
                }
              }

              ObjectId newObjId;
              if (_assignedOwner != null)
              {
                newObjId = _assignedOwner.AppendEntity(e);
              }
              else
              {
                newObjId = mspace.AppendEntity(e);
              }
              // An invalid id means the append failed, so the whole transaction is abandoned by
              // throwing before Commit.
              if (!newObjId.IsValid)
              {
                throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.CannotBeErased);
              }
              if (currLinetypeId.Database != _targetDb)  // hack part 2
              {
                // The entity's id only exists after AppendEntity, so the mapping must be recorded
                // here. Add throws if the same id is added twice.
                _entIdToLinetypeIdMap.Add(((Drawable)e).Id, currLinetypeId);  // seems to need a line style crawl for generated geometry as well
              }
              t.AddNewlyCreatedDBObject(e, true);

              _newObjCollection.Add(newObjId);
            }
          }
        }

       // Nothing is written to the target until this commit. Any throw above discards every entity
       // appended during this call.
       t.Commit();
      }
    }
    internal ObjectIdCollection NewObjectIds {get {return _newObjCollection;}}
  }
}
