// Stand-in for the host CAD program's layer manager palette: the palette's control (not the real host). It holds the filter tree's toolbar
// and context menu, the layer list's toolbar, context menu and status bar, and the layer in focus.
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.LayerManager
{
    public class LayerManagerControl
    {
        public enum RestoreType
        {
            KeepLayerFilterTree,
            RebuildLayerFilterTree,
        }

        public class DbObjectUpdatedEventArgs : EventArgs
        {
            public bool UpdateLayerManager { get; set; }
        }

        public LayerManagerControl()
        {
            TreeToolBar.ImageList = new ImageList();
            ListToolBar.ImageList = new ImageList();
            // The palette's own items (the stand-in lists them; clicking them does nothing here).
            foreach (var t in new[] { "New Property Filter", "New Group Filter", "Layer States Manager" }) TreeToolBar.Items.Add(new ToolStripButton { ToolTipText = t });
            foreach (var t in new[] { "Visibility", "Lock", "Viewport", "Isolate Group", "New Properties Filter", "New Group Filter", "Convert to Group Filter", "Rename", "Delete", "Properties" })
                TreeContextMenu.Items.Add(new ToolStripMenuItem(t));
            foreach (var t in new[] { "New Layer", "New Layer VP Frozen in All Viewports", "Delete Layer", "Set Current" }) ListToolBar.Items.Add(new ToolStripButton { ToolTipText = t });
            foreach (var t in new[] { "Show Filter Tree", "Show Filters in Layer List", "Set Current", "New Layer", "Rename Layer", "Delete Layer", "Change Description", "Select All", "Clear All" })
                ListContextMenu.Items.Add(new ToolStripMenuItem(t));
        }

        public ToolStrip TreeToolBar { get; } = new ToolStrip();
        public ToolStrip ListToolBar { get; } = new ToolStrip();
        public ContextMenuStrip TreeContextMenu { get; } = new ContextMenuStrip();
        public ContextMenuStrip ListContextMenu { get; } = new ContextMenuStrip();
        public StatusStrip ListStatusBar { get; } = new StatusStrip();
        public LayerViewManager LayerViewManager { get; } = new LayerViewManager();

        public event LayerDescriptionMissingHandler LayerDescriptionMissing;
        public event EventHandler<DbObjectUpdatedEventArgs> DbObjectUpdated;

        /// <summary>The layer selected in the list (ObjectId.Null when none).</summary>
        internal ObjectId LayerInFocus { get; set; }

        /// <summary>How many times the palette was asked to refresh.</summary>
        internal int UpdateRequests { get; private set; }

        public ObjectId GetLayerIdInFocus() => LayerInFocus;

        public void UpdateLayerManagerRequest(RestoreType restore, bool immediately) => UpdateRequests++;

        /// <summary>The palette asks for a layer's description.</summary>
        internal string RequestDescription(LayerTableRecord layer)
        {
            var e = new LayerDescriptionMissingEventArgs();
            LayerDescriptionMissing?.Invoke(layer, e);
            return e.Description;
        }

        /// <summary>A drawing object changed: the handlers say whether the palette must refresh.</summary>
        internal void RaiseDbObjectUpdated(DBObject obj)
        {
            var e = new DbObjectUpdatedEventArgs();
            DbObjectUpdated?.Invoke(obj, e);
            if (e.UpdateLayerManager) UpdateLayerManagerRequest(RestoreType.KeepLayerFilterTree, false);
        }
    }
}
