using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Interfere
{
    /// <summary>
    /// The engine of INTERFERE and -INTERFERE: selects the first and the second set of solids, checks each
    /// pair for interference, creates the interference solids on the current layer when asked, and keeps the
    /// sets and the interfering pairs for InterfereForm. A mesh in a set is converted to a solid first
    /// (MeshConvertor). The settings of the dialogs (HighlightPairs, GuiZoom, EraseInterferenceObjects) last
    /// for the session.
    /// </summary>
    internal class InterfereApplication : IDisposable
    {
        /// <summary>One interfering pair and the interference solid made from it (Null until created).</summary>
        internal class InterferenceSet
        {
            internal ObjectId First;
            internal ObjectId Second;
            internal ObjectId Interference = ObjectId.Null;
        }

        private static bool s_highlightPairs = false;
        private static bool s_guiZoom = true;
        private static bool s_eraseInterferenceObjects = true;

        private SetCollection m_firstSet = new SetCollection();
        private SetCollection m_secondSet = new SetCollection();
        private List<InterferenceSet> m_interferenceSets = new List<InterferenceSet>();
        private MeshConvertor m_meshConvertor = new MeshConvertor();
        // A solid picked nested, and the transform of its containers from its block into the world.
        private Dictionary<ObjectId, Matrix3d> m_toWorld = new Dictionary<ObjectId, Matrix3d>();

        /// <summary>Thrown from a selection prompt's keyword handler to leave the prompt with the keyword.</summary>
        private class KeywordException : System.Exception
        {
            internal KeywordException(string keyword) : base(keyword) { }
        }

        internal SetCollection FirstSelectionSet { get { return m_firstSet; } }
        internal SetCollection SecondSelectionSet { get { return m_secondSet; } }
        internal List<InterferenceSet> InterferenceSets { get { return m_interferenceSets; } }

        /// <summary>True: the form highlights both objects of a pair; false: their interference solid.</summary>
        internal bool HighlightPairs { get { return s_highlightPairs; } set { s_highlightPairs = value; } }
        internal bool GuiZoom { get { return s_guiZoom; } set { s_guiZoom = value; } }
        internal bool EraseInterferenceObjects { get { return s_eraseInterferenceObjects; } set { s_eraseInterferenceObjects = value; } }

        public void Dispose()
        {
            for (int i = 0; i < m_interferenceSets.Count; i++)
                UnHighlightCurrentSet(i);
            m_firstSet.Clear();
            m_secondSet.Clear();
            m_interferenceSets.Clear();
            m_toWorld.Clear();
        }

        /// <summary>
        /// bCLI: the command line version (reports and asks whether to create the interference solids);
        /// otherwise the solids are created and InterfereForm shows the pairs.
        /// </summary>
        internal void InterfereCommand(bool bCLI)
        {
            Editor ed = Util.curDoc().Editor;
            // An empty or cancelled first selection ends the command.
            if (SelectSet(ed, m_firstSet, "IDS_INTERFERE_SELECT_FIRST", "Nested Settings") != PromptStatus.OK)
                return;
            // Enter at the second prompt checks the first set against itself; a cancelled prompt ends the command.
            PromptStatus second = SelectSet(ed, m_secondSet, "IDS_INTERFERE_SELECT_SECOND", "Nested checK");
            if (second == PromptStatus.Cancel)
                return;
            if (second != PromptStatus.OK)
                m_secondSet.Clear();

            int count1 = m_firstSet.Count;
            int count2 = m_secondSet.Count;
            FindInterferences();
            Util.print("\n" + Util.ObjectsComparedString(count1, count2));
            Util.print("\n" + String.Format(LocalResources.GetString("IDS_INTERFERE_PAIRS_FOUND"), m_interferenceSets.Count) + "\n");
            if (m_interferenceSets.Count == 0)
            {
                Util.print(LocalResources.GetString("IDS_INTERFERE_NONE") + "\n");
                return;
            }

            if (bCLI)
            {
                PromptKeywordOptions opts = new PromptKeywordOptions(LocalResources.GetString("IDS_INTERFERE_CREATE_PROMPT"), "Yes No");
                opts.Keywords.Default = "No";
                PromptResult res = ed.GetKeywords(opts);
                if (res.Status == PromptStatus.OK && res.StringResult == "Yes")
                    CreateInterferenceObjects();
                return;
            }

            CreateInterferenceObjects();
            using (InterfereForm form = new InterfereForm(this))
            {
                form.UpdateControls(count1, count2);
                Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(form);
            }
            if (EraseInterferenceObjects)
                EraseInterferenceSolids();
        }

        /// <summary>
        /// Asks for one set; Nested picks objects one by one, Settings shows SettingsForm, checK ends with the
        /// set empty. Only solids and meshes (converted to solids) are kept. OK when something was chosen,
        /// Cancel when a prompt was cancelled, None otherwise.
        /// </summary>
        private PromptStatus SelectSet(Editor ed, SetCollection set, string messageId, string keywords)
        {
            while (true)
            {
                PromptSelectionOptions opts = new PromptSelectionOptions();
                opts.MessageForAdding = LocalResources.GetString(messageId);
                foreach (string kw in keywords.Split(' '))
                    opts.Keywords.Add(kw);
                opts.KeywordInput += (s, e) => { throw new KeywordException(e.Input); };
                PromptSelectionResult res;
                try
                {
                    res = ed.GetSelection(opts);
                }
                catch (KeywordException kw)
                {
                    if (kw.Message == "Settings")
                    {
                        using (SettingsForm form = new SettingsForm(this))
                            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(form);
                        continue;
                    }
                    if (kw.Message == "Nested")
                    {
                        if (SelectNested(ed, set) == PromptStatus.Cancel)
                            return PromptStatus.Cancel;
                        if (set.Count > 0)
                            return PromptStatus.OK;
                        continue;
                    }
                    return PromptStatus.None;
                }
                if (res.Status == PromptStatus.Cancel)
                    return PromptStatus.Cancel;
                if (res.Status != PromptStatus.OK || res.Value.Count == 0)
                    return set.Count > 0 ? PromptStatus.OK : PromptStatus.None;
                AddSolids(res.Value.GetObjectIds(), set, Matrix3d.Identity);
                if (set.Count > 0)
                    return PromptStatus.OK;
                Util.print(LocalResources.GetString("IDS_INTERFERE_NO_SOLIDS") + "\n");
            }
        }

        /// <summary>Picks nested objects one at a time until Enter; the status of the prompt that ended it.</summary>
        private PromptStatus SelectNested(Editor ed, SetCollection set)
        {
            while (true)
            {
                PromptNestedEntityOptions opts = new PromptNestedEntityOptions(LocalResources.GetString("IDS_INTERFERE_SELECT_NESTED"));
                opts.AllowNone = true;
                PromptNestedEntityResult res = ed.GetNestedEntity(opts);
                if (res.Status != PromptStatus.OK)
                    return res.Status;
                // The containers come innermost first: each one's transform follows those inside it.
                Matrix3d toWorld = Matrix3d.Identity;
                using (ReadOnlyTransaction trans = new ReadOnlyTransaction(Util.curDb()))
                    foreach (ObjectId container in res.GetContainers())
                        toWorld = ((BlockReference)trans.GetObject(container)).BlockTransform * toWorld;
                AddSolids(new ObjectId[] { res.ObjectId }, set, toWorld);
            }
        }

        private void AddSolids(ObjectId[] ids, SetCollection set, Matrix3d toWorld)
        {
            Database db = Util.curDb();
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                foreach (ObjectId id in ids)
                {
                    if (!Util.IsValidObjectId(id))
                        continue;
                    DBObject obj = trans.GetObject(id, OpenMode.ForRead);
                    ObjectId solidId = obj is Solid3d ? id : ObjectId.Null;
                    if (obj is SubDMesh)
                    {
                        Entity converted = m_meshConvertor.PromptAndConvert(trans, id);
                        if (converted is Solid3d)
                            solidId = converted.ObjectId;
                    }
                    if (solidId.IsNull)
                        continue;
                    set.Add(solidId);
                    m_toWorld[solidId] = toWorld;
                }
                trans.Commit();
            }
        }

        /// <summary>Every pair (first set x second set, or each two of the first set) whose solids overlap.</summary>
        private void FindInterferences()
        {
            m_interferenceSets.Clear();
            List<ObjectId> first = new List<ObjectId>();
            foreach (ObjectId id in m_firstSet) first.Add(id);
            List<ObjectId> second = new List<ObjectId>();
            foreach (ObjectId id in (m_secondSet.Count > 0 ? m_secondSet : m_firstSet)) second.Add(id);
            first.Sort((a, b) => a.Handle.Value.CompareTo(b.Handle.Value));
            second.Sort((a, b) => a.Handle.Value.CompareTo(b.Handle.Value));

            using (ReadOnlyTransaction trans = new ReadOnlyTransaction(Util.curDb()))
            {
                foreach (ObjectId a in first)
                {
                    foreach (ObjectId b in second)
                    {
                        if (a == b || Contains(a, b))
                            continue;
                        Solid3d solidA = InWorld(trans.GetObject(a) as Solid3d);
                        Solid3d solidB = InWorld(trans.GetObject(b) as Solid3d);
                        if (solidA == null || solidB == null)
                            continue;
                        bool interferes;
                        Solid3d common;
                        solidA.CheckInterference(solidB, false, out interferes, out common);
                        if (interferes)
                        {
                            InterferenceSet pair = new InterferenceSet();
                            pair.First = a;
                            pair.Second = b;
                            m_interferenceSets.Add(pair);
                        }
                    }
                }
            }
        }

        /// <summary>The solid where it lies in the world: a copy moved through its containers when picked nested.</summary>
        private Solid3d InWorld(Solid3d solid)
        {
            Matrix3d toWorld;
            if (solid == null || !m_toWorld.TryGetValue(solid.ObjectId, out toWorld) || toWorld.Equals(Matrix3d.Identity))
                return solid;
            return (Solid3d)solid.GetTransformedCopy(toWorld);
        }

        private bool Contains(ObjectId a, ObjectId b)
        {
            foreach (InterferenceSet s in m_interferenceSets)
                if ((s.First == a && s.Second == b) || (s.First == b && s.Second == a))
                    return true;
            return false;
        }

        /// <summary>The interference solid of each pair, on the current layer in the drawing's interference colour.</summary>
        private void CreateInterferenceObjects()
        {
            Database db = Util.curDb();
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                foreach (InterferenceSet pair in m_interferenceSets)
                {
                    Solid3d solidA = InWorld((Solid3d)trans.GetObject(pair.First, OpenMode.ForRead));
                    Solid3d solidB = InWorld((Solid3d)trans.GetObject(pair.Second, OpenMode.ForRead));
                    bool interferes;
                    Solid3d common;
                    solidA.CheckInterference(solidB, true, out interferes, out common);
                    if (!interferes || common == null)
                        continue;
                    common.SetDatabaseDefaults(db);
                    common.LayerId = db.Clayer;
                    common.Color = db.Interferecolor;
                    pair.Interference = Util.PostEntityToDb(trans, db, common);
                }
                trans.Commit();
            }
            Util.print(String.Format(LocalResources.GetString("IDS_INTERFERE_CREATED"), m_interferenceSets.FindAll(s => !s.Interference.IsNull).Count) + "\n");
        }

        private void EraseInterferenceSolids()
        {
            Database db = Util.curDb();
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                foreach (InterferenceSet pair in m_interferenceSets)
                {
                    if (Util.IsValidObjectId(pair.Interference))
                        trans.GetObject(pair.Interference, OpenMode.ForWrite).Erase();
                    pair.Interference = ObjectId.Null;
                }
                trans.Commit();
            }
        }

        /// <summary>How many ids of the set belong to an interfering pair.</summary>
        internal int CountInterferingIdsInSet(SetCollection set)
        {
            int count = 0;
            foreach (ObjectId id in set)
            {
                foreach (InterferenceSet pair in m_interferenceSets)
                {
                    if (pair.First == id || pair.Second == id)
                    {
                        count++;
                        break;
                    }
                }
            }
            return count;
        }

        /// <summary>The objects shown for a pair: both objects, or the interference solid when there is one.</summary>
        private List<ObjectId> IdsToShow(int index, bool highlightPairs)
        {
            InterferenceSet pair = m_interferenceSets[index];
            List<ObjectId> ids = new List<ObjectId>();
            if (highlightPairs || pair.Interference.IsNull)
            {
                ids.Add(pair.First);
                ids.Add(pair.Second);
            }
            else
                ids.Add(pair.Interference);
            return ids;
        }

        /// <summary>Highlights the pair at index and, with zoom, zooms to it.</summary>
        internal void IdentifyInterference(int index, bool highlightPairs, bool zoom)
        {
            List<ObjectId> ids = IdsToShow(index, highlightPairs);
            SetHighlight(ids, true);
            if (zoom)
                ZoomTo(ids);
        }

        internal void UnHighlightCurrentSet(int index)
        {
            if (index < 0 || index >= m_interferenceSets.Count)
                return;
            List<ObjectId> ids = IdsToShow(index, true);
            if (!m_interferenceSets[index].Interference.IsNull)
                ids.Add(m_interferenceSets[index].Interference);
            SetHighlight(ids, false);
        }

        internal void ZoomToAllInterferingObjectExtents()
        {
            List<ObjectId> ids = new List<ObjectId>();
            foreach (InterferenceSet pair in m_interferenceSets)
            {
                ids.Add(pair.First);
                ids.Add(pair.Second);
            }
            ZoomTo(ids);
        }

        private void SetHighlight(List<ObjectId> ids, bool on)
        {
            using (ReadOnlyTransaction trans = new ReadOnlyTransaction(Util.curDb()))
            {
                foreach (ObjectId id in ids)
                {
                    if (!Util.IsValidObjectId(id))
                        continue;
                    Entity ent = trans.GetObject(id) as Entity;
                    if (ent == null)
                        continue;
                    if (on)
                        ent.Highlight();
                    else
                        ent.Unhighlight();
                }
            }
        }

        /// <summary>Sets the current view to the extents of the objects.</summary>
        private void ZoomTo(List<ObjectId> ids)
        {
            Extents3d extents = new Extents3d();
            bool any = false;
            using (ReadOnlyTransaction trans = new ReadOnlyTransaction(Util.curDb()))
            {
                foreach (ObjectId id in ids)
                {
                    if (!Util.IsValidObjectId(id))
                        continue;
                    Entity ent = trans.GetObject(id) as Entity;
                    if (ent == null)
                        continue;
                    if (any)
                        extents.AddExtents(ent.GeometricExtents);
                    else
                        extents = ent.GeometricExtents;
                    any = true;
                }
            }
            if (!any)
                return;
            Editor ed = Util.curDoc().Editor;
            ViewTableRecord view = ed.GetCurrentView();
            view.CenterPoint = new Point2d((extents.MinPoint.X + extents.MaxPoint.X) / 2, (extents.MinPoint.Y + extents.MaxPoint.Y) / 2);
            view.Width = extents.MaxPoint.X - extents.MinPoint.X;
            view.Height = extents.MaxPoint.Y - extents.MinPoint.Y;
            ed.SetCurrentView(view);
        }
    }
}
