// Stand-in for the host CAD program's Editor: not the real host. Each prompt prints its message and reads
// the next input line (CadHost.Host): a point "x,y[,z]" ("@dx,dy" from the base/last point), an entity or a
// selection as hex handles separated by spaces ("ALL" selects everything in the current space), a keyword,
// a number, a text. An empty line takes the default (or ends the selection); end of input cancels.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public sealed class Editor
    {
        private ObjectId[] implied = new ObjectId[0];
        private Point3d lastPoint;

        internal Editor(Document document) { Document = document; }

        public Document Document { get; }
        public Matrix3d CurrentUserCoordinateSystem { get; set; } = Matrix3d.Identity;
        public bool IsQuiescent => true;

        public void WriteMessage(string message) => CadHost.Host.Write(message ?? "");
        public void WriteMessage(string message, params object[] parameter)
            => CadHost.Host.Write(parameter == null || parameter.Length == 0 ? message ?? "" : string.Format(message ?? "", parameter));

        public void Regen() { }
        public void UpdateScreen() { }

        // ---- entity ----
        public PromptEntityResult GetEntity(string message) => GetEntity(new PromptEntityOptions(message));
        public PromptEntityResult GetEntity(PromptEntityOptions options)
        {
            while (true)
            {
                var line = Ask(options.Display(null));
                if (line == null) return new PromptEntityResult(PromptStatus.Cancel, null, ObjectId.Null, Point3d.Origin);
                line = line.Trim();
                // As the host: Enter gives None when allowed, else Error (with text ""); a pick that hits
                // no object gives Error with no text.
                if (line.Length == 0)
                    return new PromptEntityResult(options.AllowNone ? PromptStatus.None : PromptStatus.Error, "", ObjectId.Null, Point3d.Origin);
                var kw = options.Keywords.Match(line);
                if (kw != null) return new PromptEntityResult(PromptStatus.Keyword, kw.GlobalName, ObjectId.Null, Point3d.Origin);
                var ent = FindEntity(line.Split(' ')[0]);
                if (ent == null) return new PromptEntityResult(PromptStatus.Error, null, ObjectId.Null, Point3d.Origin);
                if (options.AllowedClasses.Count > 0 && !options.AllowedClasses.Any(c => c.Value ? ent.GetType() == c.Key : c.Key.IsInstanceOfType(ent)))
                {
                    WriteMessage((options.RejectMessage ?? "Object of wrong type.") + "\n");
                    continue;
                }
                if (!options.AllowObjectOnLockedLayer && ent.IsOnLockedLayer) { WriteMessage("\n1 was on a locked layer.\n"); continue; }
                return new PromptEntityResult(PromptStatus.OK, "", ent.ObjectId, ent.PickPoint);
            }
        }

        // ---- selection ----
        public PromptSelectionResult GetSelection() => GetSelection(new PromptSelectionOptions(), null);
        public PromptSelectionResult GetSelection(SelectionFilter filter) => GetSelection(new PromptSelectionOptions(), filter);
        public PromptSelectionResult GetSelection(PromptSelectionOptions options) => GetSelection(options, null);
        public PromptSelectionResult GetSelection(PromptSelectionOptions options, SelectionFilter filter)
        {
            var chosen = new List<ObjectId>();
            while (true)
            {
                var message = string.IsNullOrEmpty(options.MessageForAdding) ? "Select objects" : options.MessageForAdding;
                var kwText = options.Keywords.GetDisplayString(true);
                if (kwText.Length > 0 && message.IndexOf('[') < 0) message = message.TrimEnd(' ', ':') + " " + kwText;
                message = message.TrimEnd(' ');
                var line = Ask(message.EndsWith(":") ? message + " " : message + ": ");
                if (line == null) return new PromptSelectionResult(PromptStatus.Cancel, null);
                line = line.Trim();
                if (line.Length == 0)
                    return chosen.Count > 0 ? Selected(chosen) : new PromptSelectionResult(PromptStatus.Error, null);
                var kw = options.Keywords.Match(line);
                if (kw != null)
                {
                    var args = new SelectionTextInputEventArgs(kw.GlobalName);
                    options.RaiseKeyword(args);
                    Merge(chosen, args);
                    continue;
                }
                if (line.Equals("ALL", StringComparison.OrdinalIgnoreCase) || line.Equals("_ALL", StringComparison.OrdinalIgnoreCase))
                {
                    foreach (var ent in SpaceEntities(Database.CurrentSpaceId))
                        if (Accept(ent, options, filter) && !chosen.Contains(ent.ObjectId)) chosen.Add(ent.ObjectId);
                    WriteMessage(chosen.Count + " found\n");
                    return chosen.Count > 0 ? Selected(chosen) : new PromptSelectionResult(PromptStatus.Error, null);
                }
                int found = 0;
                foreach (var token in line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var ent = FindEntity(token);
                    if (ent == null)
                    {
                        if (options.HasUnknownHandler)
                        {
                            var args = new SelectionTextInputEventArgs(token);
                            options.RaiseUnknown(args);
                            Merge(chosen, args);
                            if (args.ErrorMessage == null) WriteMessage("*Invalid selection*\n");
                            else if (args.ErrorMessage.Length > 0) WriteMessage(args.ErrorMessage + "\n");
                        }
                        else WriteMessage("*Invalid selection*\n");
                        continue;
                    }
                    if (!Accept(ent, options, filter)) continue;
                    if (!chosen.Contains(ent.ObjectId) || options.AllowDuplicates) { chosen.Add(ent.ObjectId); found++; }
                    if (options.SingleOnly) break;
                }
                if (found > 0) WriteMessage(found + " found\n");
                if (chosen.Count > 0) return Selected(chosen);
            }
        }

        public PromptSelectionResult SelectAll() => SelectAll(null);
        public PromptSelectionResult SelectAll(SelectionFilter filter)
        {
            var ids = new List<ObjectId>();
            foreach (var obj in Database.AllObjects())
                if (obj is BlockTableRecord b && b.IsLayout && !b.IsErased)
                    foreach (var ent in SpaceEntities(b.ObjectId))
                        if (filter == null || filter.Accepts(ent)) ids.Add(ent.ObjectId);
            return ids.Count > 0 ? Selected(ids) : new PromptSelectionResult(PromptStatus.Error, null);
        }

        /// <summary>The pickfirst selection made before the command started (SetImpliedSelection).</summary>
        public PromptSelectionResult SelectImplied()
        {
            var live = implied.Where(id => id.IsValid && !id.IsErased).ToList();
            return live.Count > 0 ? Selected(live) : new PromptSelectionResult(PromptStatus.Error, null);
        }

        public void SetImpliedSelection(ObjectId[] selectedObjects) => implied = selectedObjects ?? new ObjectId[0];
        public void SetImpliedSelection(SelectionSet selectionSet) => implied = selectionSet?.GetObjectIds() ?? new ObjectId[0];

        // ---- text, keywords, numbers, points ----
        public PromptResult GetString(string message) => GetString(new PromptStringOptions(message));
        public PromptResult GetString(PromptStringOptions options)
        {
            var line = Ask(options.Display(options.UseDefaultValue && !string.IsNullOrEmpty(options.DefaultValue) ? options.DefaultValue : null));
            if (line == null) return new PromptResult(PromptStatus.Cancel, null);
            if (!options.AllowSpaces) line = line.Trim().Split(' ')[0];
            var kw = options.Keywords.Match(line.Trim());
            if (kw != null) return new PromptResult(PromptStatus.Keyword, kw.GlobalName);
            if (line.Length == 0 && options.UseDefaultValue) line = options.DefaultValue ?? "";
            return new PromptResult(PromptStatus.OK, line);
        }

        public PromptResult GetKeywords(string message, params string[] globalKeywords)
        {
            var options = new PromptKeywordOptions(message);
            foreach (var k in globalKeywords) options.Keywords.Add(k);
            return GetKeywords(options);
        }

        public PromptResult GetKeywords(PromptKeywordOptions options)
        {
            while (true)
            {
                var def = string.IsNullOrEmpty(options.Keywords.Default) ? null : options.Keywords.Match(options.Keywords.Default);
                var line = Ask(options.Display(def?.DisplayName));
                if (line == null) return new PromptResult(PromptStatus.Cancel, null);
                line = line.Trim();
                if (line.Length == 0)
                {
                    if (def != null) return new PromptResult(PromptStatus.OK, def.GlobalName);
                    if (options.AllowNone) return new PromptResult(PromptStatus.None, "");
                    continue;
                }
                var kw = options.Keywords.Match(line);
                if (kw != null) return new PromptResult(PromptStatus.OK, kw.GlobalName);
                if (options.AllowArbitraryInput) return new PromptResult(PromptStatus.OK, line);
                WriteMessage("Invalid option keyword.\n");
            }
        }

        public PromptIntegerResult GetInteger(string message) => GetInteger(new PromptIntegerOptions(message));
        public PromptIntegerResult GetInteger(PromptIntegerOptions options)
        {
            while (true)
            {
                var line = Ask(options.Display(options.UseDefaultValue ? options.DefaultValue.ToString(CultureInfo.InvariantCulture) : null));
                if (line == null) return new PromptIntegerResult(PromptStatus.Cancel, null, 0);
                line = line.Trim();
                if (line.Length == 0)
                {
                    if (options.UseDefaultValue) return new PromptIntegerResult(PromptStatus.OK, "", options.DefaultValue);
                    if (options.AllowNone) return new PromptIntegerResult(PromptStatus.None, "", 0);
                    continue;
                }
                var kw = options.Keywords.Match(line);
                if (kw != null) return new PromptIntegerResult(PromptStatus.Keyword, kw.GlobalName, 0);
                if (!int.TryParse(line, NumberStyles.Integer, CultureInfo.InvariantCulture, out var v)) { WriteMessage("Requires an integer value.\n"); continue; }
                if (!NumberAllowed(options, v) || v < options.LowerLimit || v > options.UpperLimit) { WriteMessage("Value out of range.\n"); continue; }
                return new PromptIntegerResult(PromptStatus.OK, line, v);
            }
        }

        public PromptDoubleResult GetDouble(string message) => GetDouble(new PromptDoubleOptions(message));
        public PromptDoubleResult GetDouble(PromptDoubleOptions options) => GetReal(options, options.UseDefaultValue ? (double?)options.DefaultValue : null);
        public PromptDoubleResult GetDistance(string message) => GetDistance(new PromptDistanceOptions(message));
        public PromptDoubleResult GetDistance(PromptDistanceOptions options) => GetReal(options, options.UseDefaultValue ? (double?)options.DefaultValue : null);

        private PromptDoubleResult GetReal(PromptNumericalOptions options, double? def)
        {
            while (true)
            {
                var line = Ask(options.Display(def?.ToString(CultureInfo.InvariantCulture)));
                if (line == null) return new PromptDoubleResult(PromptStatus.Cancel, null, 0);
                line = line.Trim();
                if (line.Length == 0)
                {
                    if (def != null) return new PromptDoubleResult(PromptStatus.OK, "", def.Value);
                    if (options.AllowNone) return new PromptDoubleResult(PromptStatus.None, "", 0);
                    continue;
                }
                var kw = options.Keywords.Match(line);
                if (kw != null) return new PromptDoubleResult(PromptStatus.Keyword, kw.GlobalName, 0);
                if (!double.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out var v)) { WriteMessage("Requires numeric value.\n"); continue; }
                if (!NumberAllowed(options, v)) { WriteMessage("Value out of range.\n"); continue; }
                return new PromptDoubleResult(PromptStatus.OK, line, v);
            }
        }

        private static bool NumberAllowed(PromptNumericalOptions o, double v) => (o.AllowZero || v != 0) && (o.AllowNegative || v >= 0);

        public PromptPointResult GetPoint(string message) => GetPoint(new PromptPointOptions(message));
        public PromptPointResult GetPoint(PromptPointOptions options)
        {
            while (true)
            {
                var line = Ask(options.Display(null));
                if (line == null) return new PromptPointResult(PromptStatus.Cancel, null, Point3d.Origin);
                line = line.Trim();
                if (line.Length == 0)
                {
                    if (options.AllowNone) return new PromptPointResult(PromptStatus.None, "", Point3d.Origin);
                    continue;
                }
                var kw = options.Keywords.Match(line);
                if (kw != null) return new PromptPointResult(PromptStatus.Keyword, kw.GlobalName, Point3d.Origin);
                bool relative = line.StartsWith("@");
                if (!Point3d.TryParseText(relative ? line.Substring(1) : line, out var p))
                {
                    if (options.AllowArbitraryInput) return new PromptPointResult(PromptStatus.Keyword, line, Point3d.Origin);
                    WriteMessage("Invalid point.\n");
                    continue;
                }
                if (relative) p = (options.UseBasePoint ? options.BasePoint : lastPoint) + p.GetAsVector();
                lastPoint = p;
                return new PromptPointResult(PromptStatus.OK, line, p);
            }
        }

        // ---- viewports ----
        private ObjectId currentViewport;

        /// <summary>The active viewport: none in the model layout; in a layout the paper space viewport
        /// (Number 1) while paper space is active, else the floating viewport made current (the first one).</summary>
        public ObjectId CurrentViewportObjectId
        {
            get
            {
                var db = Database;
                if (db.TileMode) return ObjectId.Null;
                var layout = db.FindLayout(db.CurrentLayout);
                if (layout == null) return ObjectId.Null;
                var vps = layout.GetViewports();
                ObjectId paper = ObjectId.Null, floating = ObjectId.Null;
                foreach (ObjectId id in vps)
                {
                    var vp = (Viewport)db.Lookup(id.Handle.Value);
                    if (vp.Number == 1) { if (paper.IsNull) paper = id; }
                    else if (floating.IsNull || id == currentViewport) floating = id;
                }
                return db.PaperSpaceActive || floating.IsNull ? paper : floating;
            }
            set => currentViewport = value;
        }

        public void SwitchToModelSpace()
        {
            var db = Database;
            if (db.TileMode) return;
            var layout = db.FindLayout(db.CurrentLayout);
            foreach (ObjectId id in layout.GetViewports())
                if (((Viewport)db.Lookup(id.Handle.Value)).Number != 1) { db.PaperSpaceActive = false; return; }
            throw new Autodesk.AutoCAD.Runtime.Exception(Autodesk.AutoCAD.Runtime.ErrorStatus.NotApplicable, "No floating viewport");
        }

        public void SwitchToPaperSpace() { Database.PaperSpaceActive = true; }

        /// <summary>The version a command was started with (1: the plain command line).</summary>
        public int GetCommandVersion() => 1;

        /// <summary>A nested pick: a handle of an insert picks the first entity of its block (containers: the insert);
        /// any other entity is picked with no containers.</summary>
        public PromptNestedEntityResult GetNestedEntity(PromptNestedEntityOptions options)
        {
            var peo = new PromptEntityOptions(options.Message) { AllowNone = options.AllowNone, AllowObjectOnLockedLayer = true, AppendKeywordsToMessage = options.AppendKeywordsToMessage };
            foreach (Keyword k in options.Keywords) peo.Keywords.Add(k.GlobalName, k.LocalName, k.DisplayName, k.Visible, k.Enabled);
            var r = GetEntity(peo);
            if (r.Status != PromptStatus.OK) return new PromptNestedEntityResult(r.Status, r.StringResult, r.ObjectId, r.PickedPoint, null);
            if (Database.Lookup(r.ObjectId.Handle.Value) is BlockReference insert && Database.Lookup(insert.BlockTableRecord.Handle.Value) is BlockTableRecord block)
                foreach (ObjectId id in block)
                    return new PromptNestedEntityResult(PromptStatus.OK, "", id, r.PickedPoint, new[] { insert.ObjectId });
            return new PromptNestedEntityResult(PromptStatus.OK, "", r.ObjectId, r.PickedPoint, null);
        }

        /// <summary>Runs the jig: its sampler reads one input line; an accepted point updates it.</summary>
        public PromptResult Drag(Jig jig)
        {
            var prompts = new JigPrompts(this);
            var status = jig.Sampler(prompts);
            var last = prompts.Last ?? new PromptResult(PromptStatus.Cancel, null);
            if (status == SamplerStatus.Cancel || last.Status == PromptStatus.Cancel) return new PromptResult(PromptStatus.Cancel, null);
            if (last.Status == PromptStatus.OK) jig.UpdateJig();
            return new PromptResult(last.Status, last.StringResult);
        }

        // ---- helpers for the stand-ins ----
        internal Database Database => Document.Database;

        internal static string Ask(string prompt)
        {
            CadHost.Host.WritePrompt(prompt);
            return CadHost.Host.ReadLine();
        }

        internal Entity FindEntity(string token)
        {
            if (!Handle.TryParse(token, out var h)) return null;
            var obj = Database.Lookup(h.Value);
            return obj is Entity e && !e.IsErased ? e : null;
        }

        internal IEnumerable<Entity> SpaceEntities(ObjectId blockId)
        {
            if (!(Database.Lookup(blockId.Handle.Value) is BlockTableRecord block)) yield break;
            foreach (ObjectId id in block)
                if (Database.Lookup(id.Handle.Value) is Entity e) yield return e;
        }

        private bool Accept(Entity ent, PromptSelectionOptions options, SelectionFilter filter)
        {
            if (filter != null && !filter.Accepts(ent)) return false;
            if (options.RejectObjectsFromNonCurrentSpace && ent.OwnerId != Database.CurrentSpaceId) { WriteMessage("1 was not in current space.\n"); return false; }
            if (options.RejectPaperspaceViewport && ent is Viewport vp && vp.Number == 1) return false;
            if (options.RejectObjectsOnLockedLayers && ent.IsOnLockedLayer) { WriteMessage("1 was on a locked layer.\n"); return false; }
            return true;
        }

        private static void Merge(List<ObjectId> chosen, SelectionTextInputEventArgs args)
        {
            foreach (var id in args.Added) if (!chosen.Contains(id)) chosen.Add(id);
            foreach (var id in args.Removed) chosen.Remove(id);
        }

        private static PromptSelectionResult Selected(List<ObjectId> ids) => new PromptSelectionResult(PromptStatus.OK, new SelectionSet(ids.ToArray()));

        internal void ClearImplied() => implied = new ObjectId[0];

        // ---- files ----
        /// <summary>False: commands show their dialogs (the stand-in still reads file names as typed lines).</summary>
        public bool UseCommandLineInterface { get; set; }

        // ---- the view ----
        private ViewTableRecord currentView = new ViewTableRecord();

        public ViewTableRecord GetCurrentView() => new ViewTableRecord { CenterPoint = currentView.CenterPoint, Width = currentView.Width, Height = currentView.Height };
        public void SetCurrentView(ViewTableRecord value) => currentView = new ViewTableRecord { CenterPoint = value.CenterPoint, Width = value.Width, Height = value.Height };

        // ---- file names (the dialog is answered by one input line: the file name; Enter takes the initial name) ----
        public PromptFileNameResult GetFileNameForOpen(PromptOpenFileOptions options) => GetFileName(options, true);
        public PromptFileNameResult GetFileNameForSave(PromptSaveFileOptions options) => GetFileName(options, false);

        private PromptFileNameResult GetFileName(PromptFileOptions options, bool mustExist)
        {
            var initial = string.IsNullOrEmpty(options.InitialFileName) ? null
                : System.IO.Path.Combine(options.InitialDirectory ?? "", options.InitialFileName);
            while (true)
            {
                var line = Ask(options.Display(initial));
                if (line == null) return new PromptFileNameResult(PromptStatus.Cancel, null);
                line = line.Trim().Trim('"');
                if (line.Length == 0)
                {
                    if (initial == null) return new PromptFileNameResult(PromptStatus.None, "");
                    line = initial;
                }
                if (mustExist && !System.IO.File.Exists(line)) { WriteMessage("File not found: " + line + "\n"); continue; }
                return new PromptFileNameResult(PromptStatus.OK, line);
            }
        }
    

        public PromptNestedEntityResult GetNestedEntity(string message) => GetNestedEntity(new PromptNestedEntityOptions(message));
    }
}
