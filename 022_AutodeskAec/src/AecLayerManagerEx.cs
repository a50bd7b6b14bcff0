/*
 * Extends the AutoCAD Layer Manager palette with AEC layer-standard tools that are served by a
 * native UI module. Initialize loads that module, subscribes to the palette's first-run and theme
 * events, and registers a callback that native code uses to edit standard filter properties. On
 * first run, the palette host is kept in a static field that every handler reaches through
 * getLayerManagerControl. Icons are then appended, and buttons and menu items are inserted and
 * wired to the native dialog entry points. Layer descriptions come from the native module into a
 * name-keyed cache, which missingLayerDescriptions serves to Layer Manager; entries are dropped or
 * the cache is rebuilt when standards change.
 */
using Autodesk.AutoCAD.Runtime;

using Autodesk.AutoCAD.DatabaseServices;

using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.LayerManager;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Internal.Forms;
using Autodesk.AutoCAD.EditorInput;
using System.Collections.Generic;

using DBTransactionManager = Autodesk.AutoCAD.DatabaseServices.TransactionManager;
using ToolBarButton = Autodesk.AutoCAD.LayerManager.ToolBarButton;
using HelpProvider = Autodesk.AutoCAD.Internal.Forms.HelpProvider;

namespace Autodesk.Aec
{
    /// <summary>
    /// Layer Manager App for AEC Build App
    /// </summary>
    public class AecLayerManagerEx : IExtensionApplication
    {
        /// <summary>
        /// Pixels added to the tree toolbar width for each item inserted there. Seven items are
        /// inserted in order, plus the standard-filter button, so 8 × 20 = 160 pixels are added in
        /// all.
        /// </summary>
        private const int NestedToolBarWidthIncrement = 20;
        /// <summary>
        /// Pixels added to the list toolbar for the one button inserted there. The list status bar
        /// is shifted right and narrowed by the same amount.
        /// </summary>
        private const int StandardToolBarWidthIncrement = 25;
        /// <summary>
        /// Created on first use by GetObject and then reused for every icon lookup.
        /// </summary>
        private static System.Resources.ResourceManager rm_;
        /// <summary>
        /// Static cache mapping a layer name to the description text from the native module. It
        /// stays null until the palette's first run creates it, and handlers check for null before
        /// reading it.
        /// </summary>
        private static NameValueCollection layerDescriptionsCollection_;

        /// <summary>
        /// Number of images in the tree toolbar image list before this class adds its nine icons.
        /// Each button's ImageIndex is this base plus the icon's position in initToolbarImages.
        /// </summary>
        private int toolbarImageStripLength;
        PaletteHost paletteHost_;
        /// <summary>
        /// Static copy of the palette host, so that the static getLayerManagerControl and
        /// ShowStandardProperties can reach the control. Both palette events set it.
        /// </summary>
        private static PaletteHost s_PaletteHost_;
        /// <summary>
        /// Entry points in the native UI module loaded in Initialize. The dialog entries take no
        /// arguments and run their own UI. The string-returning entries hand back BSTR pointers,
        /// which callers here copy and then free.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("AecLayerManagerUI.arx", EntryPoint = "SetEditorCallback")]
        private extern static System.IntPtr SetEditorCallback(ShowEditor callback);

        [System.Runtime.InteropServices.DllImportAttribute("AecLayerManagerUI.arx", EntryPoint = "newStdLayerFilterProperties")]
        private extern static System.IntPtr newStdLayerFilterProperties();

        [System.Runtime.InteropServices.DllImportAttribute("AecLayerManagerUI.arx", EntryPoint = "stdLayerFilterProperties")]
        private extern static System.IntPtr stdLayerFilterProperties(System.IntPtr sf);

        [System.Runtime.InteropServices.DllImportAttribute("AecLayerManagerUI.arx", EntryPoint = "standardLayerSelectDlg")]
        private extern static void standardLayerSelectDlg();

        [System.Runtime.InteropServices.DllImportAttribute("AecLayerManagerUI.arx", EntryPoint = "layerKeyOverridesDlg")]
        private extern static void layerKeyOverridesDlg();

        [System.Runtime.InteropServices.DllImportAttribute("AecLayerManagerUI.arx", EntryPoint = "layerCreateDlg")]
        private extern static void layerCreateDlg();

        [System.Runtime.InteropServices.DllImportAttribute("AecLayerManagerUI.arx", EntryPoint = "layerKeyStyleDlg")]
        private extern static void layerKeyStyleDlg();

        [System.Runtime.InteropServices.DllImportAttribute("AecLayerManagerUI.arx", EntryPoint = "saveFilterTreeDlg")]
        private extern static void saveFilterTreeDlg();

        [System.Runtime.InteropServices.DllImportAttribute("AecLayerManagerUI.arx", EntryPoint = "loadFilterTreeDlg")]
        private extern static void loadFilterTreeDlg();

        [System.Runtime.InteropServices.DllImportAttribute("AecLayerManagerUI.arx", EntryPoint = "getLayerDecription")]
        private extern static IntPtr getLayerDecription(IntPtr sender);

        [System.Runtime.InteropServices.DllImportAttribute("AecLayerManagerUI.arx", EntryPoint = "getNumberOfLayerStandards")]
        private extern static System.Int32 getNumberOfLayerStandards();

        [System.Runtime.InteropServices.DllImportAttribute("AecLayerManagerUI.arx", EntryPoint = "getLayerStandardName")]
        private extern static System.IntPtr getLayerStandardName(System.Int32 index);

        [System.Runtime.InteropServices.DllImportAttribute("AecLayerManagerUI.arx", EntryPoint = "setLayerStandardName")]
        private extern static void setLayerStandardName(System.IntPtr selectedLayer,
                                                        System.IntPtr selectedStandardName);

        [System.Runtime.InteropServices.DllImportAttribute("AecLayerManagerUI.arx", EntryPoint = "getStandardNameOfLayer")]
        private extern static System.IntPtr getStandardNameOfLayer(System.IntPtr selectedLayer);

        [System.Runtime.InteropServices.DllImportAttribute("AecLayerManagerUI.arx", EntryPoint = "isLayerNameStandard")]
        private extern static System.Int32 isLayerNameStandard(System.IntPtr selectedLayer, System.IntPtr selectedStandardName);

        /// <summary>
        /// Signature of the callback that native code calls with a filter pointer. The returned int
        /// is a status: 0 after a refresh, 1 when the filter properties call yields a zero pointer.
        /// </summary>
        private delegate int ShowEditor(IntPtr filter);
        /// <summary>
        /// Holding the delegate in a field keeps it reachable for as long as native code holds the
        /// function pointer made from it.
        /// </summary>
        private ShowEditor editor_;

        /// <summary>
        /// Resource lookup for the toolbar icons. ResourceManager.GetObject returns null for a name
        /// that is not in the resources.
        /// </summary>
        public static object GetObject(string name)
        {
            if (rm_ == null)
            {
                rm_ = new ResourceManager(typeof(AecLayerManagerEx));
            }

            return rm_.GetObject(name);
        }

        /// <summary>
        /// Init
        /// </summary>
        public void Initialize()
        {
            // The native module must be loaded before the callback registration below calls into
            // it.
            Autodesk.AutoCAD.Runtime.SystemObjects.DynamicLinker.LoadModule("AecLayerManagerUI.arx", false, true);

            // Toolbar and menu setup waits for these events because the control is reached through
            // the palette host, which arrives as their sender.
            PaletteHost.FirstRunESW += new System.EventHandler(PaletteHost_FirstRunESW);
            PaletteHost.ThemeModifiedESW += new System.EventHandler(PaletteHost_ThemeModifiedESW);
            editor_ = new ShowEditor(AecLayerManagerEx.ShowStandardProperties);
            AecLayerManagerEx.SetEditorCallback(editor_);
        }

        /// <summary>
        /// Terminate
        /// </summary>
        public void Terminate()
        {
             // Hands the native module a null callback in place of the delegate registered in
             // Initialize.
             SetEditorCallback(null);
        }

        /// <summary>
        /// Called from native code with a filter pointer. When stdLayerFilterProperties gives back
        /// a zero pointer, it returns 1 and leaves the palette alone. Otherwise it asks Layer
        /// Manager to refresh while keeping the filter tree, and returns 0.
        /// </summary>
        private static int ShowStandardProperties(IntPtr filter)
        {
            System.IntPtr classId = stdLayerFilterProperties(filter);

            if (classId == IntPtr.Zero)
            {
                return 1;
            }

            getLayerManagerControl().UpdateLayerManagerRequest(LayerManagerControl.RestoreType.KeepLayerFilterTree, false);

            return 0;
        }

        /// <summary>
        /// Records the host in both fields before calling initializeACASpecificData, which reaches
        /// the control through the static field.
        /// </summary>
        void PaletteHost_FirstRunESW(object sender, System.EventArgs e)
        {
            
            paletteHost_ = (PaletteHost)sender;
            s_PaletteHost_ = paletteHost_;
            initializeACASpecificData();
        }

        /// <summary>
        /// After a theme change, the same nine icons are appended again in the same order, relative
        /// to the image list as it then stands.
        /// </summary>
        void PaletteHost_ThemeModifiedESW(object sender, System.EventArgs e)
        {
            paletteHost_ = (PaletteHost)sender;
            s_PaletteHost_ = paletteHost_;
            initToolbarImages();
        }

        /// <summary>
        /// Order matters because buttons pick icons by offset from toolbarImageStripLength:
        /// standards select +0, key style +1, key override +2, snapshot +3, catalog open +4 (load),
        /// save +5, standards filter +6, create from standard +7, and the last icon +8.
        /// </summary>
        private void initToolbarImages()
        {
            getLayerManagerControl().TreeToolBar.ImageList.Images.Add((Icon)GetObject("layer_standard_select"));
            getLayerManagerControl().TreeToolBar.ImageList.Images.Add((Icon)GetObject("layermanager_layer_key_style"));
            getLayerManagerControl().TreeToolBar.ImageList.Images.Add((Icon)GetObject("layer_key_override"));
            getLayerManagerControl().TreeToolBar.ImageList.Images.Add((Icon)GetObject("layermanager_layer_snapshot"));
            getLayerManagerControl().TreeToolBar.ImageList.Images.Add((Icon)GetObject("struct_catalog_open"));
            getLayerManagerControl().TreeToolBar.ImageList.Images.Add((Icon)GetObject("save"));
            getLayerManagerControl().TreeToolBar.ImageList.Images.Add((Icon)GetObject("standards_filter"));
            getLayerManagerControl().TreeToolBar.ImageList.Images.Add((Icon)GetObject("layermanager_layer_create_from_standard"));
            getLayerManagerControl().TreeToolBar.ImageList.Images.Add((Icon)GetObject("lm_mainbar9"));
        }

        /// <summary>
        /// Adds AEC buttons to the tree and list toolbars and items to both context menus, then
        /// builds the description cache. It needs getLayerManagerControl to be non-null, so it runs
        /// from the first-run event.
        /// </summary>
        private void initializeACASpecificData()
        {
            // Insertion positions: tree toolbar items go to slots 0 to 6 in the order created, the
            // tree menu item to slot 7, and the two list menu items to slots 5 and 6.
            int treeToolBarButtonIndex = 0;
            int nestedTreeMenuIndex = 7;
            int layerListMenuIndex = 5;

            // From here on, Layer Manager asks this class for the description of any layer it
            // lacks one for.
            getLayerManagerControl().LayerDescriptionMissing += new LayerDescriptionMissingHandler(missingLayerDescriptions);

            HelpProvider webHelp = new HelpProvider();

            // Read before initToolbarImages appends. For example, an image list of 12 gives
            // indices 12 to 20 to the nine new icons.
            toolbarImageStripLength = getLayerManagerControl().TreeToolBar.ImageList.Images.Count;

            //
            //Load all toolbar images
            //
            initToolbarImages();

            //
            //New toolbar buttons and their properties
            //
            ToolBarButton treeToolBarButton = new ToolBarButton();
            treeToolBarButton.ImageIndex = toolbarImageStripLength;
            treeToolBarButton.ToolTipText = LayerManagerStrings.strLayerStandards;
            webHelp.SetToolTip(treeToolBarButton);
            treeToolBarButton.Update += new UpdateUIHandler(layerStandards_Update);
            treeToolBarButton.Click += new EventHandler(layerStandards_Click);

            // The post-increment puts this button at slot 0 and moves the next insert to slot 1,
            // so the new buttons keep their creation order at the left of the toolbar.
            getLayerManagerControl().TreeToolBar.Items.Insert(treeToolBarButtonIndex++, treeToolBarButton);
            getLayerManagerControl().TreeToolBar.Width += NestedToolBarWidthIncrement;

            ToolBarButton tb_layerKeyStyles = new ToolBarButton();
            tb_layerKeyStyles.ImageIndex = toolbarImageStripLength + 1;
            tb_layerKeyStyles.ToolTipText = LayerManagerStrings.strLayerKeyStyles;
            webHelp.SetToolTip(tb_layerKeyStyles);
            tb_layerKeyStyles.Update += new UpdateUIHandler(layerKeyStyles_Update);
            tb_layerKeyStyles.Click += new EventHandler(layerKeyStyles_Click);

            getLayerManagerControl().TreeToolBar.Items.Insert(treeToolBarButtonIndex++, tb_layerKeyStyles);
            getLayerManagerControl().TreeToolBar.Width += NestedToolBarWidthIncrement;

            ToolBarButton tb_layerKeyOverrides = new ToolBarButton();
            tb_layerKeyOverrides.ImageIndex = toolbarImageStripLength + 2;
            tb_layerKeyOverrides.ToolTipText = LayerManagerStrings.strLayerKeyOverrides;
            webHelp.SetToolTip(tb_layerKeyOverrides);
            tb_layerKeyOverrides.Update += new UpdateUIHandler(layerKeyOverrides_Update);
            tb_layerKeyOverrides.Click += new EventHandler(layerKeyOverrides_Click);

            getLayerManagerControl().TreeToolBar.Items.Insert(treeToolBarButtonIndex++, tb_layerKeyOverrides);
            getLayerManagerControl().TreeToolBar.Width += NestedToolBarWidthIncrement;

            ToolBarButton tb_loadFilterGroups = new ToolBarButton();
            // Offset 4 skips the snapshot icon at offset 3, so loading uses the catalog-open icon.
            tb_loadFilterGroups.ImageIndex = toolbarImageStripLength + 4;
            tb_loadFilterGroups.ToolTipText = LayerManagerStrings.strLoadFilterGroups;
            webHelp.SetToolTip(tb_loadFilterGroups);
            tb_loadFilterGroups.Update += new UpdateUIHandler(loadFilterGroups_Update);
            tb_loadFilterGroups.Click += new EventHandler(loadFilterGroups_Click);

            getLayerManagerControl().TreeToolBar.Items.Insert(treeToolBarButtonIndex++, tb_loadFilterGroups);
            getLayerManagerControl().TreeToolBar.Width += NestedToolBarWidthIncrement;

            ToolBarButton tb_saveFilterGroups = new ToolBarButton();
            tb_saveFilterGroups.ImageIndex = toolbarImageStripLength + 5;
            tb_saveFilterGroups.ToolTipText = LayerManagerStrings.strSaveFilterGroups;
            webHelp.SetToolTip(tb_saveFilterGroups);
            tb_saveFilterGroups.Update += new UpdateUIHandler(saveFilterGroups_Update);
            tb_saveFilterGroups.Click += new EventHandler(saveFilterGroups_Click);

            getLayerManagerControl().TreeToolBar.Items.Insert(treeToolBarButtonIndex++, tb_saveFilterGroups);
            getLayerManagerControl().TreeToolBar.Width += NestedToolBarWidthIncrement;

            // Separators get the same width allowance as buttons.
            ToolStripSeparator separator1 = new ToolStripSeparator();
            getLayerManagerControl().TreeToolBar.Items.Insert(treeToolBarButtonIndex++, separator1);
            getLayerManagerControl().TreeToolBar.Width += NestedToolBarWidthIncrement;

            ToolStripSeparator separator2 = new ToolStripSeparator();
            getLayerManagerControl().TreeToolBar.Items.Insert(treeToolBarButtonIndex++, separator2);
            getLayerManagerControl().TreeToolBar.Width += NestedToolBarWidthIncrement;

            //
            //New dropdown menu and its properties
            // which will be used as sub menu for the
            // "new standard sub filter" tool bar battons
            //
            AutoCAD.LayerManager.MenuItem newStandardSubFilter = new AutoCAD.LayerManager.MenuItem();
            // Click opens the native new-standard-filter dialog. Update enables the item only when
            // the current filter allows nesting.
            newStandardSubFilter.Click += new EventHandler(standardFilter_Click);
            newStandardSubFilter.Update += new UpdateUIHandler(standardFilter_Update);
            newStandardSubFilter.Text = LayerManagerStrings.strNewStandardFilterMenu;

            getLayerManagerControl().TreeContextMenu.Items.Insert(nestedTreeMenuIndex++, newStandardSubFilter);



            //
            // New menu item and its properties
            //
            AutoCAD.LayerManager.MenuItem addLayerMenu = new AutoCAD.LayerManager.MenuItem();
            // Only a Click handler is attached here, so nothing in this class disables the item.
            addLayerMenu.Click += new EventHandler(addLayerByStandard_Click);
            addLayerMenu.Text = LayerManagerStrings.strNewStandardLayerMenu;

            getLayerManagerControl().ListContextMenu.Items.Insert(layerListMenuIndex++, addLayerMenu);

            //
            //New toolbar buttons and their properties
            //
            ToolBarButton newStandardFilter = new ToolBarButton();
            newStandardFilter.ImageIndex = toolbarImageStripLength + 6;
            newStandardFilter.ToolTipText = LayerManagerStrings.strNewStandardFilter;
            webHelp.SetToolTip(newStandardFilter);
            // The button gets no Click or Update handler of its own here; its only link to the
            // sub-filter menu item is this Tag.
            newStandardFilter.Tag = newStandardSubFilter;

            // Count - 2 places the button before the last two items then on the toolbar, which
            // come after the seven items inserted at the front.
            getLayerManagerControl().TreeToolBar.Items.Insert(getLayerManagerControl().TreeToolBar.Items.Count - 2, newStandardFilter);
            getLayerManagerControl().TreeToolBar.Width += NestedToolBarWidthIncrement;

            ToolBarButton newStandardLayer = new ToolBarButton();
            newStandardLayer.ImageIndex = toolbarImageStripLength + 7;
            newStandardLayer.ToolTipText = LayerManagerStrings.strNewStandardLayer;
            webHelp.SetToolTip(newStandardLayer);
            newStandardLayer.Tag = addLayerMenu;
            newStandardLayer.Update += new UpdateUIHandler(addLayerByStandard_Update);

            // Slot 1 puts the button after the first existing list toolbar item.
            getLayerManagerControl().ListToolBar.Items.Insert(1, newStandardLayer);
            getLayerManagerControl().ListToolBar.Width += StandardToolBarWidthIncrement;

            //
            // Observe the LayerListView won't fill the entire LayerListPanel, make sure the
            // status bar (which fill to the end) matches the size of the LayerListView.
            //
            getLayerManagerControl().ListStatusBar.Left += StandardToolBarWidthIncrement;
            // Left grows and Width shrinks by the same 25, so the right edge stays put: left 0 and
            // width 400 become left 25 and width 375, still ending at 400.
            getLayerManagerControl().ListStatusBar.Width -= StandardToolBarWidthIncrement;



            //
            //New menu item and its properties - deferring until moused over so we can load available standards then
            //
            AutoCAD.LayerManager.MenuItem changeStandardList = new AutoCAD.LayerManager.MenuItem();
            // The submenu of standards is built on hover by createLayerStandardList_Select,
            // because its contents depend on which layer has focus at that moment.
            changeStandardList.Text = LayerManagerStrings.strChangeLayerStandardMenu;
            changeStandardList.MouseHover += new EventHandler(createLayerStandardList_Select);
            changeStandardList.Update += new UpdateUIHandler(layerStandardList_Update);

            getLayerManagerControl().ListContextMenu.Items.Insert(layerListMenuIndex++, changeStandardList);


            // This placeholder gives the item a drop-down before the first hover. The hover
            // handler clears it and fills in the real standards.
            AutoCAD.LayerManager.MenuItem tempItem = new AutoCAD.LayerManager.MenuItem();
            tempItem.Text = "TempItem";
            changeStandardList.DropDownItems.Add(tempItem);

            // Create a new instance of the collection
            layerDescriptionsCollection_ = new NameValueCollection();

            //load the appropriate layer descriptions into the collection
            clearAndLoadLayerDescriptionsCollection();
        }

        /// <summary>
        /// Rebuilds the name-to-description cache from every layer in the current database, inside
        /// a transaction that only reads. It does nothing before the cache has been created.
        /// </summary>
        private void clearAndLoadLayerDescriptionsCollection()
        {
            if (layerDescriptionsCollection_ != null)
            {
                Database pCurDoc = getCurrentDb();
                DBTransactionManager pTransactionManager = pCurDoc.TransactionManager;

                Transaction pTrans = pCurDoc.TransactionManager.StartTransaction();
                LayerTable pLayerTable = (LayerTable)pTransactionManager.GetObject(pCurDoc.LayerTableId, OpenMode.ForRead);
                
                layerDescriptionsCollection_.Clear();

                foreach (ObjectId objectId in pLayerTable)
                {
                    LayerTableRecord pLayerTableRecord = (LayerTableRecord)pTransactionManager.GetObject(objectId, OpenMode.ForRead);

                    // The native call returns a BSTR, which is copied into a managed string and
                    // then freed here.
                    IntPtr pDesc = getLayerDecription(pLayerTableRecord.UnmanagedObject);
                    if (pDesc == IntPtr.Zero)
                    {
                        // A zero pointer ends the loop, so that layer and any after it stay out of
                        // the cache. missingLayerDescriptions fetches them on demand later.
                        break;
                    }

                    layerDescriptionsCollection_.Add(pLayerTableRecord.Name, Marshal.PtrToStringBSTR(pDesc));
                    Marshal.FreeBSTR(pDesc);
                }

                pTrans.Commit();
            }

        }

        /// <summary>
        /// Hover handler that refills the submenu with one item per layer standard for the layer in
        /// focus. The layer's current standard is checked, and only standards for which
        /// isLayerNameStandard returns 1 are enabled. For example, with standards A, B and C and a
        /// layer on B, item B gets the check mark.
        /// </summary>
        private void createLayerStandardList_Select(object sender, System.EventArgs e)
        {
            if (((AutoCAD.LayerManager.MenuItem)sender).HasDropDownItems)
            {
                ((AutoCAD.LayerManager.MenuItem)sender).DropDownItems.Clear();
            }

            //
            // The Select event handler calls TransactionManager,
            // and if it throws an error, we need to catch it here.
            //
            try
            {
                // An invalid id, meaning no layer has focus, leaves the submenu empty. No
                // transaction is open yet, so there is nothing to abort.
                ObjectId id = getLayerManagerControl().GetLayerIdInFocus();
                if (!id.IsValid) return;

                Database pCurDoc = getLayerManagerControl().LayerViewManager.CurrentDatabase;
                DBTransactionManager pTransactionManager = pCurDoc.TransactionManager;

                Transaction pTrans = pCurDoc.TransactionManager.StartTransaction();
                LayerTable pLayerTable = (LayerTable)pTransactionManager.GetObject(pCurDoc.LayerTableId, OpenMode.ForRead);


                LayerTableRecord layer = (LayerTableRecord)pTransactionManager.GetObject(id, OpenMode.ForRead);

                IntPtr standard = getStandardNameOfLayer(layer.UnmanagedObject);
                // Every early exit after the transaction starts aborts it, since nothing has been
                // written.
                if (standard == IntPtr.Zero)
                {
                    pTrans.Abort();
                    return;
                }

                string layerStandard = Marshal.PtrToStringBSTR(standard);
                Marshal.FreeBSTR(standard);

                bool isStandard = false;
                // An empty standard name means the layer has no standard, so no item gets checked.
                if (layerStandard.Length > 0)
                {
                    isStandard = true;
                }

                // Zero standards leaves the submenu empty.
                int count = getNumberOfLayerStandards();
                if (count == 0)
                {
                    pTrans.Abort();
                    return;
                }

                for (int i = 0; i < count; i++)
                {
                    string sname;

                    IntPtr psname = getLayerStandardName(i);
                    // A zero name pointer ends the build here; items already added stay in the
                    // submenu.
                    if (psname == IntPtr.Zero)
                    {
                        pTrans.Abort();
                        return;
                    }

                    sname = Marshal.PtrToStringBSTR(psname);

                    AutoCAD.LayerManager.MenuItem standardItem = new AutoCAD.LayerManager.MenuItem();

                    if (sname.Equals(layerStandard) & isStandard == true)
                    {
                        standardItem.Checked = true;
                    }

                    // The name goes back to native code as a fresh BSTR, which is freed straight
                    // after the call.
                    IntPtr name = Marshal.StringToBSTR(sname);

                    int standardOrRealWorld = isLayerNameStandard(layer.UnmanagedObject, name);

                    Marshal.FreeBSTR(name);

                    if (standardOrRealWorld != 1)
                    {
                        standardItem.Enabled = false;
                    }
                    else
                    {
                        standardItem.Enabled = true;
                    }

                    standardItem.Text = sname;
                    standardItem.Click += new EventHandler(createLayerStandardList_Click);
                    ((AutoCAD.LayerManager.MenuItem)sender).DropDownItems.Add(standardItem);

                    // The BSTR from getLayerStandardName is freed only after sname has been copied
                    // from it.
                    Marshal.FreeBSTR(psname);
                }

                pTrans.Commit();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Click handler for one standard in the submenu. The item's Text is taken as the standard
        /// name and passed to setLayerStandardName for the layer in focus.
        /// </summary>
        private void createLayerStandardList_Click(object sender, System.EventArgs e)
        {
            string sSelected = ((AutoCAD.LayerManager.MenuItem)sender).Text;
            Database pCurDoc = getLayerManagerControl().LayerViewManager.CurrentDatabase;
            DBTransactionManager pTransactionManager = pCurDoc.TransactionManager;

            Transaction pTrans = pCurDoc.TransactionManager.StartTransaction();
            LayerTable pLayerTable = (LayerTable)pTransactionManager.GetObject(pCurDoc.LayerTableId, OpenMode.ForRead);


            ObjectId id = getLayerManagerControl().GetLayerIdInFocus();
            if (!id.IsValid)
            {
                pTrans.Abort();
                return;
            }

            LayerTableRecord layer = null;
            try
            {
                // An IndexOutOfRangeException from the lookup aborts the transaction and makes no
                // change.
                layer = (LayerTableRecord)pTransactionManager.GetObject(id, OpenMode.ForRead);
            }
            catch (System.IndexOutOfRangeException )
            {
                pTrans.Abort();
                return;
            }

            if (layer == null)
            {
                pTrans.Abort();
                return;
            }

            //remove our layer from the description cache since 
            //the layer standard is changing which might change the description
            if (layerDescriptionsCollection_ != null)
            {
                // Dropping the cached entry makes missingLayerDescriptions ask the native module
                // again, since the new standard may change the description.
                // NameValueCollection.Remove ignores a missing key.
                string layerName = layer.Name;
                if (layerName != null)
                {
                    //if it is not there it is no problem
                    layerDescriptionsCollection_.Remove(layerName);
                }
            }

            IntPtr pLayerStandardName = Marshal.StringToBSTR(sSelected);
            setLayerStandardName(layer.UnmanagedObject, pLayerStandardName);
            Marshal.FreeBSTR(pLayerStandardName);
            pTrans.Commit();
        }

        /// <summary>
        /// Enables the change-standard item only when a layer has focus. It starts disabled, so an
        /// IndexOutOfRangeException leaves it disabled.
        /// </summary>
        private void layerStandardList_Update(object sender, UpdateUIEventArgs e)
        {
            try
            {
                e.Enabled = false;
                if (getLayerManagerControl().GetLayerIdInFocus().IsValid )
                {
                    e.Enabled = true;
                }
            }
            catch(IndexOutOfRangeException)
            {
            }
        }

        /// <summary>
        /// Layer Manager raises this with the layer record as sender. A cached description is used
        /// when there is one; otherwise the native module is asked and its answer is cached under
        /// the layer name. When the native call returns a zero pointer, the handler returns without
        /// calling SetDescription.
        /// </summary>
        private void missingLayerDescriptions(object sender, LayerDescriptionMissingEventArgs e)
        {
            string description = null;
            string layerName = null;

            Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layer = (LayerTableRecord)sender;
            if (layer != null)
            {

                if (layerDescriptionsCollection_ != null)
                {
                    layerName = layer.Name;
                    if (layerName != null)
                    {
                        // NameValueCollection.Get returns null for a name not in the collection,
                        // which sends control to the native lookup below.
                        description = layerDescriptionsCollection_.Get(layerName);
                    }

                }

                if (description == null)
                {
                    //
                    // Observe that you obtain the layer description
                    // from the layer object. 
                    //

                    System.IntPtr pDesc = getLayerDecription(layer.UnmanagedObject);
                    if (pDesc == IntPtr.Zero)
                    {
                        return;
                    }


                    description = Marshal.PtrToStringBSTR(pDesc);
                    layerDescriptionsCollection_.Add(layer.Name, description);
                    Marshal.FreeBSTR(pDesc);
                }
            }

            //
            // At last, it is Layer Manager that adds this description
            // to its "summary" list in the syntax used by
            // the Standard filtering mechanism. 
            //
            e.SetDescription(description);
        }

        /// <summary>
        /// After the dialog, the whole cache is rebuilt, since choosing standards can change any
        /// layer's description.
        /// </summary>
        private void layerStandards_Click(object sender, System.EventArgs e)
        {
            standardLayerSelectDlg();

            // after the user completes the standard layer filter dialog force a reload of the collection of live layer descriptions
            clearAndLoadLayerDescriptionsCollection();
        }

        /// <summary>
        /// These button handlers enable their buttons unconditionally; only the standard-filter and
        /// change-standard items depend on state.
        /// </summary>
        private void layerStandards_Update(object sender, UpdateUIEventArgs e)
        {
            e.Enabled = true;
        }

        private Database getCurrentDb()
        {
            return getLayerManagerControl().LayerViewManager.CurrentDatabase;
        }

        /// <summary>
        /// Returns null until a palette event has stored the host. Callers dereference the result
        /// directly, so they must run only after the first-run event.
        /// </summary>
        private static LayerManagerControl getLayerManagerControl()
        {
            LayerManagerControl returnValue = null;

            if (s_PaletteHost_ != null)
            {
                returnValue = s_PaletteHost_.LayerManagerControl;
            }

            return returnValue;
        }

        /// <summary>
        /// The DbObjectUpdated handler is attached before the native dialog runs, so that objects
        /// it writes can trigger a Layer Manager refresh.
        /// </summary>
        private void standardFilter_Click(object sender, System.EventArgs e)
        {
            getLayerManagerControl().DbObjectUpdated += new EventHandler<LayerManagerControl.DbObjectUpdatedEventArgs>(AecLayerManagerEx_DbObjectUpdated);
            
            newStdLayerFilterProperties();
        }

        /// <summary>
        /// Asks Layer Manager to refresh when the updated object is an Xrecord whose data begins
        /// with a Bool followed by the text AcLyAecStandardsFilter. Any other object leaves the
        /// flag as it was.
        /// </summary>
        void AecLayerManagerEx_DbObjectUpdated(object sender, LayerManagerControl.DbObjectUpdatedEventArgs e)
        {
            Xrecord xrec = sender as Xrecord;
            
            if (null != xrec && null != xrec.Data)
            {
                using(ResultBuffer rb = xrec.Data)
                {
                    TypedValue[] tvs = rb.AsArray();
                    // The length check comes first, so tvs[1] is read only when at least two
                    // values exist.
                    if (tvs.Length > 1
                    && tvs[0].TypeCode == (int)DxfCode.Bool
                    && tvs[1].TypeCode == (int)DxfCode.Text
                    && (string)tvs[1].Value == "AcLyAecStandardsFilter")
                    {
                        e.UpdateLayerManager = true;
                    }
                }
            }
        }

        private void standardFilter_Update(object sender, UpdateUIEventArgs e)
        {
            //
            // Only nested filters can support this.
            //
            if (getLayerManagerControl().LayerViewManager.CurrentFilter.AllowNested)
            {
                e.Enabled = true;
            }
            else
            {
                e.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the native layer-create dialog; the list menu item uses this as its Click handler.
        /// </summary>
        private void addLayerByStandard_Click(object sender, System.EventArgs e)
        {
            layerCreateDlg();
        }

        private void addLayerByStandard_Update(object sender, UpdateUIEventArgs e)
        {
            e.Enabled = true;
        }

        private void layerKeyStyles_Click(object sender, System.EventArgs e)
        {
            layerKeyStyleDlg();
        }

        private void layerKeyStyles_Update(object sender, UpdateUIEventArgs e)
        {
            e.Enabled = true;
        }

        private void layerKeyOverrides_Click(object sender, System.EventArgs e)
        {
            layerKeyOverridesDlg();
        }

        private void layerKeyOverrides_Update(object sender, UpdateUIEventArgs e)
        {
            e.Enabled = true;
        }

        /// <summary>
        /// The handler is attached only for the duration of the dialog call, so only updates raised
        /// while the filters load force a refresh. Removing it with a new delegate works because
        /// delegates compare equal by target and method.
        /// </summary>
        private void loadFilterGroups_Click(object sender, System.EventArgs e)
        {
            getLayerManagerControl().DbObjectUpdated += new EventHandler<LayerManagerControl.DbObjectUpdatedEventArgs>(AecLayerManagerEx_FilterLoaded);
            loadFilterTreeDlg();
            getLayerManagerControl().DbObjectUpdated -= new EventHandler<LayerManagerControl.DbObjectUpdatedEventArgs>(AecLayerManagerEx_FilterLoaded);
        }

        /// <summary>
        /// Requests a refresh for any updated object, unlike the standards-filter handler, which
        /// checks the Xrecord's contents.
        /// </summary>
        void AecLayerManagerEx_FilterLoaded(object sender, LayerManagerControl.DbObjectUpdatedEventArgs e)
        {
            e.UpdateLayerManager = true;
        }

        private void loadFilterGroups_Update(object sender, UpdateUIEventArgs e)
        {
            e.Enabled = true;
        }

        /// <summary>
        /// Unlike loading, saving attaches no DbObjectUpdated handler around the native dialog.
        /// </summary>
        private void saveFilterGroups_Click(object sender, System.EventArgs e)
        {
            saveFilterTreeDlg();
        }

        private void saveFilterGroups_Update(object sender, UpdateUIEventArgs e)
        {
            e.Enabled = true;
        }
    }
}
