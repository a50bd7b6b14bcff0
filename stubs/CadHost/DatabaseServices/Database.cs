// Stand-in for the host CAD program's Database: not the real host. An in-memory drawing: objects by
// handle, the symbol tables, the named objects dictionary with its layouts. ReadDwgFile and SaveAs use
// the plain drawing text of CadHost.DrawingText (no DWG).
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class Database : IDisposable
    {
        private readonly SortedDictionary<long, DBObject> objects = new SortedDictionary<long, DBObject>();
        private readonly Dictionary<Type, ObjectId> tables = new Dictionary<Type, ObjectId>();
        private long nextHandle = 1;
        private ObjectId namedObjectsDictionaryId;
        private ObjectId clayer;
        private string currentLayout = "Model";

        public Database(bool buildDefaultDrawing, bool noDocument)
        {
            TransactionManager = new TransactionManager(this);
            if (buildDefaultDrawing) EnsureDefaults();
        }

        public TransactionManager TransactionManager { get; }
        public string Filename { get; internal set; } = "";
        public bool IsDisposed { get; private set; }

        public ObjectId LayerTableId => TableId(typeof(LayerTable));
        public ObjectId BlockTableId => TableId(typeof(BlockTable));
        public ObjectId NamedObjectsDictionaryId
        {
            get
            {
                if (namedObjectsDictionaryId.IsNull) namedObjectsDictionaryId = AddDBObject(new DBDictionary());
                return namedObjectsDictionaryId;
            }
        }
        public ObjectId LayoutDictionaryId => NamedDictionary("ACAD_LAYOUT");
        /// <summary>The multiline styles' dictionary (ACAD_MLINESTYLE), created when missing.</summary>
        public ObjectId MLStyleDictionaryId => NamedDictionary("ACAD_MLINESTYLE");
        /// <summary>The current multiline style.</summary>
        public ObjectId CmlstyleID { get; set; }

        /// <summary>The current layer.</summary>
        public ObjectId Clayer
        {
            get => clayer;
            set
            {
                if (!(Lookup(value.Handle.Value) is LayerTableRecord) || value.Database != this) throw new Runtime.Exception(ErrorStatus.InvalidLayer);
                clayer = value;
            }
        }

        /// <summary>True while the model layout is current.</summary>
        public bool TileMode
        {
            get => string.Equals(currentLayout, "Model", StringComparison.OrdinalIgnoreCase);
            set
            {
                if (value == TileMode) return;
                if (value) { currentLayout = "Model"; return; }
                foreach (var l in Layouts()) if (!l.ModelType) { currentLayout = l.LayoutName; PaperSpaceActive = true; return; }
            }
        }

        /// <summary>Name of the current layout (system variable CTAB).</summary>
        internal string CurrentLayout
        {
            get => currentLayout;
            set
            {
                if (FindLayout(value) == null) throw new Runtime.Exception(ErrorStatus.InvalidInput, "No layout " + value);
                if (!string.Equals(currentLayout, FindLayout(value).LayoutName, StringComparison.OrdinalIgnoreCase)) PaperSpaceActive = true;
                currentLayout = FindLayout(value).LayoutName;
            }
        }

        /// <summary>Model space while TileMode is on or a floating viewport is active, else the block of the current layout.</summary>
        public ObjectId CurrentSpaceId
        {
            get
            {
                var layout = FindLayout(currentLayout);
                if (layout != null && !layout.BlockTableRecordId.IsNull && (TileMode || PaperSpaceActive)) return layout.BlockTableRecordId;
                return ((BlockTable)Lookup(BlockTableId.Handle.Value))[BlockTableRecord.ModelSpace];
            }
        }

        public ObjectId GetObjectId(bool createIfNotFound, Handle objHandle, int identifier)
        {
            if (objects.ContainsKey(objHandle.Value)) return new ObjectId(this, objHandle.Value);
            if (createIfNotFound && objHandle.Value > 0) return new ObjectId(this, objHandle.Value);
            throw new Runtime.Exception(ErrorStatus.UnknownHandle, "eUnknownHandle: " + objHandle);
        }

        public bool TryGetObjectId(Handle handle, out ObjectId id)
        {
            id = objects.ContainsKey(handle.Value) ? new ObjectId(this, handle.Value) : ObjectId.Null;
            return !id.IsNull;
        }

        /// <summary>Adds an object that no other object owns; returns its id.</summary>
        public ObjectId AddDBObject(DBObject obj) => AddObject(obj, 0);

        public void ReadDwgFile(string fileName, FileShare fileSharing, bool allowCPConversion, string password) => ReadFile(fileName);
        public void ReadDwgFile(string fileName, FileOpenMode mode, bool allowCPConversion, string password) => ReadFile(fileName);

        public void SaveAs(string fileName, DwgVersion version)
        {
            BeginSave?.Invoke(this, new DatabaseIOEventArgs(fileName));
            try { File.WriteAllText(fileName, CadHost.DrawingText.Write(this)); }
            catch { AbortSave?.Invoke(this, System.EventArgs.Empty); throw; }
            Filename = fileName;
            SaveComplete?.Invoke(this, new DatabaseIOEventArgs(fileName));
        }

        public event DatabaseIOEventHandler BeginSave;
        public event DatabaseIOEventHandler SaveComplete;
        public event System.EventHandler AbortSave;

        public void Dispose() { IsDisposed = true; }

        // ---- for the stand-ins ----

        /// <summary>The object of a handle, or null.</summary>
        internal DBObject Lookup(long handle) => objects.TryGetValue(handle, out var o) ? o : null;

        internal IEnumerable<DBObject> AllObjects() => new List<DBObject>(objects.Values);

        internal ObjectId AddObject(DBObject obj, long handle)
        {
            if (obj.database != null) throw new Runtime.Exception(ErrorStatus.InvalidInput, "eAlreadyInDb");
            if (handle <= 0) handle = nextHandle;
            if (objects.ContainsKey(handle)) throw new Runtime.Exception(ErrorStatus.InvalidInput, "Handle " + handle.ToString("X") + " is taken");
            nextHandle = Math.Max(nextHandle, handle + 1);
            obj.database = this;
            obj.handle = handle;
            objects[handle] = obj;
            if (obj is SymbolTable && !tables.ContainsKey(obj.GetType())) tables[obj.GetType()] = obj.ObjectId;
            TransactionManager.TopTransaction?.Created(obj);
            return obj.ObjectId;
        }

        /// <summary>Takes an object out of the drawing (a transaction that created it was aborted).</summary>
        internal void RemoveObject(DBObject obj)
        {
            if (obj.database != this) return;
            objects.Remove(obj.handle);
            if (obj is SymbolTable) tables.Remove(obj.GetType());
            if (namedObjectsDictionaryId.Handle.Value == obj.handle) namedObjectsDictionaryId = ObjectId.Null;
            obj.database = null;
            obj.handle = 0;
        }

        /// <summary>The id of the drawing's table of the given class, created when first asked for.</summary>
        internal ObjectId TableId(Type tableType)
        {
            if (tables.TryGetValue(tableType, out var id) && id.IsValid) return id;
            return AddObject((DBObject)Activator.CreateInstance(tableType, true), 0);
        }

        internal ObjectId FindLayer(string name) => ((LayerTable)Lookup(LayerTableId.Handle.Value)).Find(name);

        /// <summary>The dictionary under the given key of the named objects dictionary, created when missing.</summary>
        internal ObjectId NamedDictionary(string key)
        {
            var nod = (DBDictionary)Lookup(NamedObjectsDictionaryId.Handle.Value);
            if (nod.Contains(key)) return nod.GetAt(key);
            return nod.SetAt(key, new DBDictionary());
        }

        internal void SetNamedObjectsDictionary(ObjectId id) => namedObjectsDictionaryId = id;
        internal void SetCurrentLayoutName(string name) => currentLayout = name;

        internal List<Layout> Layouts()
        {
            var list = new List<Layout>();
            foreach (DBDictionaryEntry e in (DBDictionary)Lookup(LayoutDictionaryId.Handle.Value))
                if (Lookup(e.Value.Handle.Value) is Layout l) list.Add(l);
            list.Sort((a, b) => a.TabOrder.CompareTo(b.TabOrder));
            return list;
        }

        internal Layout FindLayout(string name)
        {
            foreach (var l in Layouts()) if (string.Equals(l.LayoutName, name, StringComparison.OrdinalIgnoreCase)) return l;
            return null;
        }

        /// <summary>Adds what every drawing has and this one lacks: layer 0, model and paper space, the
        /// named objects dictionary, the layouts Model and Layout1, a current layer, the multiline style STANDARD.</summary>
        internal void EnsureDefaults()
        {
            var layers = (LayerTable)Lookup(LayerTableId.Handle.Value);
            if (!layers.Has("0")) layers.Add(new LayerTableRecord { Name = "0" });
            var blocks = (BlockTable)Lookup(BlockTableId.Handle.Value);
            if (!blocks.Has(BlockTableRecord.ModelSpace)) blocks.Add(new BlockTableRecord { Name = BlockTableRecord.ModelSpace });
            if (!blocks.Has(BlockTableRecord.PaperSpace)) blocks.Add(new BlockTableRecord { Name = BlockTableRecord.PaperSpace });
            var layoutDict = (DBDictionary)Lookup(LayoutDictionaryId.Handle.Value);
            EnsureLayout(layoutDict, "Model", (BlockTableRecord)Lookup(blocks[BlockTableRecord.ModelSpace].Handle.Value), 0);
            EnsureLayout(layoutDict, "Layout1", (BlockTableRecord)Lookup(blocks[BlockTableRecord.PaperSpace].Handle.Value), 1);
            if (!(Lookup(clayer.Handle.Value) is LayerTableRecord) || clayer.Database != this) clayer = layers["0"];
            if (FindLayout(currentLayout) == null) currentLayout = "Model";
            var mlStyles = (DBDictionary)Lookup(MLStyleDictionaryId.Handle.Value);
            if (!mlStyles.Contains("STANDARD")) mlStyles.SetAt("STANDARD", new MlineStyle { Name = "STANDARD", Elements = MlineStyleElementCollection.Parse("0.5,256;-0.5,256") });
        }

        private void EnsureLayout(DBDictionary layoutDict, string name, BlockTableRecord block, int tabOrder)
        {
            if (block.IsLayout && Lookup(block.LayoutId.Handle.Value) is Layout) return;
            if (layoutDict.Contains(name)) return;
            var layout = new Layout { LayoutName = name, TabOrder = tabOrder, ModelType = tabOrder == 0, BlockTableRecordId = block.ObjectId };
            layoutDict.SetAt(name, layout);
            block.LayoutId = layout.ObjectId;
        }

        private void ReadFile(string fileName)
        {
            if (!File.Exists(fileName)) throw new Runtime.Exception(ErrorStatus.FileNotFound, "eFileNotFound: " + fileName);
            Clear();
            CadHost.DrawingText.Read(this, File.ReadAllText(fileName));
            Filename = fileName;
            DwgFileOpened?.Invoke(this, new DatabaseIOEventArgs(fileName));
        }

        internal void Clear()
        {
            foreach (var o in objects.Values) { o.database = null; }
            objects.Clear();
            tables.Clear();
            nextHandle = 1;
            namedObjectsDictionaryId = ObjectId.Null;
            clayer = ObjectId.Null;
            currentLayout = "Model";
        }
    
        // ---- layer tools (part 047) ----

        /// <summary>In a layout: true while paper space is active (CVPORT 1), false while a floating viewport is.</summary>
        internal bool PaperSpaceActive { get; set; } = true;

        public ObjectId RegAppTableId => TableId(typeof(RegAppTable));
        public ObjectId GroupDictionaryId => NamedDictionary("ACAD_GROUP");

        private LayerStateManager layerStateManager;
        public LayerStateManager LayerStateManager => layerStateManager ?? (layerStateManager = new LayerStateManager(this));

        /// <summary>Copies the objects into the owner (a block: appended to it; a dictionary: anonymous keys);
        /// the mapping gives each source id its copy.</summary>
        public void DeepCloneObjects(ObjectIdCollection identifiers, ObjectId id, IdMapping mapping, bool deferXlation)
        {
            var owner = Lookup(id.Handle.Value);
            foreach (ObjectId source in identifiers)
            {
                var obj = Lookup(source.Handle.Value);
                if (obj == null || obj.IsErased) continue;
                var copy = (DBObject)obj.Clone();
                if (owner is BlockTableRecord block && copy is Entity entity) block.AppendEntity(entity);
                else if (owner is DBDictionary dict) dict.SetAt("*", copy);
                else { AddDBObject(copy); copy.OwnerId = id; }
                mapping.Add(new IdPair(source, copy.ObjectId, true, true, true));
            }
        }

        /// <summary>The viewports of every layout (with the paper space viewports, Number 1, if asked).</summary>
        public ObjectIdCollection GetViewports(bool bGetPaperspaceVports)
        {
            var ids = new ObjectIdCollection();
            foreach (var layout in Layouts())
                foreach (ObjectId vpId in layout.GetViewports())
                    if (bGetPaperspaceVports || ((Viewport)Lookup(vpId.Handle.Value)).Number != 1) ids.Add(vpId);
            return ids;
        }

        /// <summary>Saves the drawing text; with bakAndRename and ISAVEBAK=1 an existing file is kept as name.bak.</summary>
        public void SaveAs(string fileName, bool bakAndRename, DwgVersion version, SecurityParameters security)
        {
            if (bakAndRename && File.Exists(fileName) && System.Convert.ToInt32(CadHost.Host.GetSystemVariable("ISAVEBAK")) == 1)
                File.Copy(fileName, Path.ChangeExtension(fileName, ".bak"), true);
            SaveAs(fileName, version);
        }

        /// <summary>The drawing and its external references (blocks with IsFromExternalReference and a PathName),
        /// each followed by the ones its own drawing references (their blocks are in that drawing), once a file.</summary>
        public XrefGraph GetHostDwgXrefGraph(bool includeGhosts)
        {
            var graph = new XrefGraph();
            graph.Add(new XrefGraphNode(Path.GetFileNameWithoutExtension(Filename ?? ""), ObjectId.Null, XrefStatus.NotAnXref));
            AddXrefNodes(graph, new HashSet<string>(StringComparer.OrdinalIgnoreCase) { string.IsNullOrEmpty(Filename) ? "" : Path.GetFullPath(Filename) });
            return graph;
        }

        private void AddXrefNodes(XrefGraph graph, HashSet<string> seen)
        {
            foreach (var block in System.Linq.Enumerable.OfType<BlockTableRecord>(AllObjects()))
                if (!block.IsErased && block.IsFromExternalReference)
                {
                    graph.Add(new XrefGraphNode(block.Name, block.ObjectId, block.XrefStatus));
                    if (block.XrefStatus == XrefStatus.Resolved && seen.Add(block.ResolvedPath())) block.GetXrefDatabase(false).AddXrefNodes(graph, seen);
                }
        }

        // ---- interference checking settings and visual styles ----
        private Colors.Color interferecolor = Colors.Color.FromColorIndex(Colors.ColorMethod.ByAci, 1);
        private ObjectId interfereobjvs, interferevpvs;

        public Colors.Color Interferecolor { get => interferecolor; set => interferecolor = value; }
        public ObjectId Interfereobjvs { get => interfereobjvs; set => interfereobjvs = value; }
        public ObjectId Interferevpvs { get => interferevpvs; set => interferevpvs = value; }

        /// <summary>The names of the visual styles in the ACAD_VISUALSTYLE dictionary.</summary>
        public System.Collections.Specialized.StringCollection GetVisualStyleList()
        {
            var names = new System.Collections.Specialized.StringCollection();
            var dictId = NamedDictionary("ACAD_VISUALSTYLE");
            if (!dictId.IsNull && Lookup(dictId.Handle.Value) is DBDictionary dict)
                foreach (DBDictionaryEntry entry in dict) names.Add(entry.Key);
            return names;
        }

        // ---- added for parts 006 and 049: header values, more tables and dictionaries, purge ----

        private readonly string fingerprintGuid = Guid.NewGuid().ToString("B").ToUpperInvariant();
        private readonly string versionGuid = Guid.NewGuid().ToString("B").ToUpperInvariant();

        /// <summary>Raised after ReadDwgFile has read a drawing into this database.</summary>
        public event DatabaseIOEventHandler DwgFileOpened;

        public DatabaseSummaryInfo SummaryInfo { get; set; } = new DatabaseSummaryInfo();
        public string FingerprintGuid => fingerprintGuid;
        public string VersionGuid => versionGuid;
        public DwgVersion OriginalFileVersion { get; internal set; } = DwgVersion.Current;
        public DateTime Tdcreate { get; set; } = DateTime.Now;
        public DateTime Tdupdate { get; set; } = DateTime.Now;
        public double Elevation { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Menu { get; set; } = "";
        public ObjectId Dimblk { get; set; }
        public ObjectId Dimblk1 { get; set; }
        public ObjectId Dimblk2 { get; set; }
        public string Dimpost { get; set; } = "";
        public string Dimapost { get; set; } = "";
        public string HyperlinkBase { get; set; } = "";
        public string StyleSheet { get; set; } = "";
        public string ProjectName { get; set; } = "";
        /// <summary>The block of the xref this drawing was loaded as; Null for a drawing of its own.</summary>
        public ObjectId XrefBlockId { get; internal set; }

        public ObjectId DimStyleTableId => TableId(typeof(DimStyleTable));
        public ObjectId LinetypeTableId => TableId(typeof(LinetypeTable));
        public ObjectId TextStyleTableId => TableId(typeof(TextStyleTable));
        public ObjectId ViewportTableId => TableId(typeof(ViewportTable));
        public ObjectId ViewTableId => TableId(typeof(ViewTable));
        public ObjectId MLeaderStyleDictionaryId => NamedDictionary("ACAD_MLEADERSTYLE");
        public ObjectId TableStyleDictionaryId => NamedDictionary("ACAD_TABLESTYLE");
        public ObjectId MaterialDictionaryId => NamedDictionary("ACAD_MATERIAL");
        public ObjectId PlotSettingsDictionaryId => NamedDictionary("ACAD_PLOTSETTINGS");

        /// <summary>Keeps in the collection only the ids that nothing uses: not layer 0 or the current
        /// layer, not a layout's block, not named by another live object's id property (an entity's
        /// layer, a reference's block, ...), not owning live objects (a block's own entities do not use it).</summary>
        public void Purge(ObjectIdCollection ids)
        {
            var used = new HashSet<long>();
            used.Add(clayer.Handle.Value);
            var layers = (LayerTable)Lookup(LayerTableId.Handle.Value);
            used.Add(layers["0"].Handle.Value);
            foreach (var obj in new List<DBObject>(objects.Values))
            {
                if (obj.IsErased) continue;
                if (obj is BlockTableRecord btr && (btr.IsLayout || btr.Name.StartsWith("*Model_Space") || btr.Name.StartsWith("*Paper_Space"))) used.Add(obj.handle);
                if (obj is SymbolTable || obj is DBDictionary) used.Add(obj.handle);
                if (!(obj is SymbolTable) && !(obj is DBDictionary) && !obj.OwnerId.IsNull && !(Lookup(obj.OwnerId.Handle.Value) is SymbolTable) && !(Lookup(obj.OwnerId.Handle.Value) is DBDictionary) && !(Lookup(obj.OwnerId.Handle.Value) is BlockTableRecord)) used.Add(obj.OwnerId.Handle.Value);
                foreach (var p in obj.GetType().GetProperties())
                {
                    if (p.PropertyType != typeof(ObjectId) || p.GetIndexParameters().Length != 0) continue;
                    if (p.Name == "ObjectId" || p.Name == "Id" || p.Name == "OwnerId" || p.Name == "BlockId" || p.Name == "ExtensionDictionary" || p.Name == "LayoutId" || p.Name == "DrawOrderTableId") continue;
                    var id = (ObjectId)p.GetValue(obj, null);
                    if (!id.IsNull && id.Handle.Value != obj.handle) used.Add(id.Handle.Value);
                }
            }
            for (int i = ids.Count - 1; i >= 0; i--)
                if (used.Contains(ids[i].Handle.Value)) ids.RemoveAt(i);
        }
    

        private ObjectContextManager objectContextManager;
        public ObjectContextManager ObjectContextManager => objectContextManager ?? (objectContextManager = new ObjectContextManager(this));

        // ---- added for part 006: units and the current annotation scale ----
        public UnitsValue Insunits { get; set; } = UnitsValue.Undefined;
        private AnnotationScale cannoscale;
        /// <summary>The current annotation scale: the one set, else the drawing's scale "1:1", else a new "1:1"
        /// that is not in the drawing.</summary>
        public AnnotationScale Cannoscale
        {
            get => cannoscale ?? ObjectContextManager.GetContextCollection(ObjectContextManager.AnnotationScales).GetContext("1:1") as AnnotationScale ?? new AnnotationScale { Name = "1:1" };
            set => cannoscale = value;
        }

        /// <summary>The address of the native drawing; the stand-in has none, so it is zero.</summary>
        public IntPtr UnmanagedObject => IntPtr.Zero;


        // ---- export layout (parts 029 and 030): current settings, linetypes, text styles, copies ----
        private Colors.Color cecolor = Colors.Color.FromColorIndex(Colors.ColorMethod.ByLayer, 256);
        private ObjectId celtype, textstyle;
        private LineWeight celweight = LineWeight.ByLayer;
        private PlotStyleDescriptor plotStyleNameId = new PlotStyleDescriptor(ObjectId.Null, PlotStyleNameType.PlotStyleNameByLayer);
        private double celtscale = 1;
        private bool psltscale = true;

        public ObjectId PlotStyleNameDictionaryId => NamedDictionary("ACAD_PLOTSTYLENAME");
        public Colors.Color Cecolor { get => cecolor; set => cecolor = value; }
        public LineWeight Celweight { get => celweight; set => celweight = value; }
        public PlotStyleDescriptor PlotStyleNameId { get => plotStyleNameId; set => plotStyleNameId = value; }
        public double Celtscale { get => celtscale; set => celtscale = value; }
        public bool Psltscale { get => psltscale; set => psltscale = value; }

        /// <summary>The current linetype (ByLayer unless set).</summary>
        public ObjectId Celtype { get => celtype.IsValid ? celtype : Linetype("ByLayer"); set => celtype = value; }
        /// <summary>The current text style (Standard unless set).</summary>
        public ObjectId Textstyle { get => textstyle.IsValid ? textstyle : Record<TextStyleTable, TextStyleTableRecord>("Standard"); set => textstyle = value; }
        public ObjectId ContinuousLinetype => Linetype("Continuous");
        public ObjectId ByLayerLinetype => Linetype("ByLayer");

        private ObjectId Linetype(string name) => Record<LinetypeTable, LinetypeTableRecord>(name);

        /// <summary>The record of that name, added to its table when the drawing lacks it (as the host's standard ones).</summary>
        private ObjectId Record<TTable, TRecord>(string name) where TTable : SymbolTable where TRecord : SymbolTableRecord, new()
        {
            var table = (TTable)Lookup(TableId(typeof(TTable)).Handle.Value);
            if (table.Has(name)) return table[name];
            var record = new TRecord();
            record.Name = name;
            return table.Add(record);
        }

        /// <summary>The overall (paper space) viewport of the current paper layout: its viewport Number 1,
        /// made when the layout has none yet, as the host does when a layout is first shown.</summary>
        public ObjectId PaperSpaceVportId
        {
            get
            {
                var layout = FindLayout(currentLayout);
                if (layout == null || layout.ModelType || !(Lookup(layout.BlockTableRecordId.Handle.Value) is BlockTableRecord block)) return ObjectId.Null;
                foreach (ObjectId id in layout.GetViewports())
                    if (((Viewport)Lookup(id.Handle.Value)).Number == 1) return id;
                var vp = new Viewport { Number = 1 };
                return block.AppendEntity(vp);
            }
        }

        /// <summary>The current viewport table record; the stand-in keeps no viewport table, so none.</summary>
        public ObjectId CurrentViewportTableRecordId => ObjectId.Null;

        /// <summary>A copy of the whole drawing, as a new drawing (same handles, same current layout).</summary>
        public Database Wblock()
        {
            var copy = new Database(false, true);
            CadHost.DrawingText.Read(copy, CadHost.DrawingText.Write(this));
            return copy;
        }

        /// <summary>Copies objects of another drawing into the owner of this one: each entity's layer (and a block
        /// reference's block) is found by name here, or copied over; Replace also takes the source layer's settings.</summary>
        public void WblockCloneObjects(ObjectIdCollection identifiers, ObjectId id, IdMapping mapping, DuplicateRecordCloning cloning, bool deferTranslation)
        {
            var owner = Lookup(id.Handle.Value);
            foreach (ObjectId source in identifiers)
            {
                var obj = source.Database?.Lookup(source.Handle.Value);
                if (obj == null || obj.IsErased) continue;
                var copy = (DBObject)obj.Clone();
                if (copy is Entity entity && obj is Entity original)
                {
                    entity.LayerId = CloneLayer(original, cloning);
                    if (copy is BlockReference reference) reference.BlockTableRecord = CloneBlock(((BlockReference)obj).BlockTableRecord, cloning);
                }
                if (owner is BlockTableRecord block && copy is Entity e) block.AppendEntity(e);
                else { AddDBObject(copy); copy.OwnerId = id; }
                mapping.Add(new IdPair(source, copy.ObjectId, true, true, true));
            }
        }

        private ObjectId CloneLayer(Entity original, DuplicateRecordCloning cloning)
        {
            var layers = (LayerTable)Lookup(LayerTableId.Handle.Value);
            var sourceLayer = original.Database.Lookup(original.LayerId.Handle.Value) as LayerTableRecord;
            var name = sourceLayer?.Name ?? original.Layer;
            if (layers.Has(name))
            {
                if (cloning == DuplicateRecordCloning.Replace && sourceLayer != null && Lookup(layers[name].Handle.Value) is LayerTableRecord target && name != "0")
                {
                    target.Color = sourceLayer.Color; target.IsOff = sourceLayer.IsOff; target.IsFrozen = sourceLayer.IsFrozen; target.IsLocked = sourceLayer.IsLocked;
                }
                return layers[name];
            }
            var layer = sourceLayer != null ? (LayerTableRecord)sourceLayer.Clone() : new LayerTableRecord { Name = name };
            return layers.Add(layer);
        }

        private ObjectId CloneBlock(ObjectId sourceBlockId, DuplicateRecordCloning cloning)
        {
            if (!(sourceBlockId.Database?.Lookup(sourceBlockId.Handle.Value) is BlockTableRecord sourceBlock)) return ObjectId.Null;
            var blocks = (BlockTable)Lookup(BlockTableId.Handle.Value);
            if (blocks.Has(sourceBlock.Name) && !sourceBlock.IsAnonymous) return blocks[sourceBlock.Name];
            var block = new BlockTableRecord { Name = sourceBlock.Name, Origin = sourceBlock.Origin };
            var blockId = blocks.Add(block);
            var contents = new ObjectIdCollection();
            foreach (ObjectId e in sourceBlock) contents.Add(e);
            WblockCloneObjects(contents, blockId, new IdMapping(), cloning, false);
            return blockId;
        }
    }
}
