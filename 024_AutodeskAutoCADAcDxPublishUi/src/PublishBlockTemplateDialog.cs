/*
 * Builds a block data-extraction template in a modal form: the user lists source drawings, scans
 * them, ticks block types and their properties, and saves the result. The caller's
 * DxExtractionSettings is changed in place throughout. ScanBlksButton_Click fills the extractor's
 * drawing list and runs discovery. RefreshObjectList then builds block rows from the discovered
 * types, and RefreshPropertyList builds property rows only for the checked blocks.
 * BlkTmplSaveButton_Click copies the checked global names into WizardSettings and writes the file.
 * Shared flags steer every rebuild: m_InListRefresh silences ItemChecked handlers during bulk
 * changes, and bScanning with bDxSettingsSaved picks whether new rows take saved checks, all
 * checks, or the checks they had before.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DataExtraction;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Windows;

namespace Autodesk.AutoCAD.AcDxPublishUi
{
    /// <summary>
    /// The form holds no extraction data of its own: block and property rows carry their discovered
    /// descriptors in Tag and their global names in Name, and every choice is written back into
    /// DxSettings.
    /// </summary>
    public class PublishBlockTemplateDialog : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.GroupBox BlkSrcGroup;
        private System.Windows.Forms.Label NoDwgsMsg;
        private System.Windows.Forms.Button ScanBlksButton;
        private System.Windows.Forms.Button RemoveButton;
        private System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.ListView BlkSrcDwgsListView;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.GroupBox BlkDataGroup;
        private System.Windows.Forms.GroupBox BlksGroup;
        private System.Windows.Forms.Label NoBlksMsg;
        private System.Windows.Forms.CheckBox ExcludeBlksCheckBox;
        private ExListView BlksListView;
        private System.Windows.Forms.Label BlksListViewLabel;
        private System.Windows.Forms.GroupBox BlkPropsGroup;
        private System.Windows.Forms.Label NoBlkPropsMsg;
        private System.Windows.Forms.CheckBox ExcludeGeneralBlkPropsCheckBox;
        private ExListView BlkPropsListView;
        private System.Windows.Forms.Label BlkPropsListViewLabel;
        private System.Windows.Forms.Label CurrentTmplLabel;
        private System.Windows.Forms.Button BlkTmplHelpButton;
        private System.Windows.Forms.Button BlkTmplCancelButton;
        private System.Windows.Forms.Button BlkTmplSaveButton;
        private System.Windows.Forms.Button BlkTmplOptsButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Copied from the bEdit argument. IsAnyBlockSelected uses it to keep Save enabled when no
        /// block rows are listed, so an existing template can be saved without a rescan.
        /// </summary>
        private bool bEditBlkFile;
        /// <summary>
        /// Sort column used for the block list when ExListView has no sort column set (SortColumn
        /// == -1); both lists have only one column.
        /// </summary>
        private const int BLOCKNAME_COLUMN_INDEX = 0;
        private const int ATTNAME_COLUMN_INDEX = 0;
        /// <summary>
        /// While true, RefreshPropertyList returns at once. ExcludeBlksCheckBox_Click sets it only
        /// around its UpdateControlsState call.
        /// </summary>
        private bool bDisablePropUpdate;
        /// <summary>
        /// True when editing an existing template, and set after a successful save. While a scan
        /// runs, it makes new rows take their checks from the saved type and property names. It
        /// also stops Save from adding DefaultExtractFlags.
        /// </summary>
        private bool bDxSettingsSaved;
        /// <summary>
        /// Set once the options dialog returns OK. With bDxSettingsSaved, it decides what the
        /// options dialog is told and whether Save adds DefaultExtractFlags.
        /// </summary>
        private bool bInitOption;
        /// <summary>
        /// True only inside ScanBlksButton_Click, from just before the refresh calls until its
        /// finally block, so the refreshes choose the initial check state instead of restoring
        /// earlier checks.
        /// </summary>
        private bool bScanning;
        /// <summary>
        /// Set while rows are rebuilt or checked in bulk, so the ItemChecked handlers ignore those
        /// events instead of rebuilding the property list once per row.
        /// </summary>
        private bool m_InListRefresh;

        /// <summary>
        /// OR'ed into WizardSettings.DisplayOptions before every scan and never cleared in this
        /// form.
        /// </summary>
        private const DisplayOptions ScanDisplayOption = (DisplayOptions)1;
        /// <summary>
        /// This bit of DisplayOptions holds the exclude-blocks checkbox. The constructor reads it,
        /// and CheckBoxChanged sets or clears it.
        /// </summary>
        private const DisplayOptions ExcludeBlksDisplayOption = (DisplayOptions)4;
        /// <summary>
        /// OR'ed into the extractor's ExtractFlags before every discovery. Because it is only ever
        /// OR'ed, repeated scans leave the flags as they were after the first.
        /// </summary>
        private const ExtractFlags ScanExtractFlags = (ExtractFlags)16;
        /// <summary>
        /// Added to ExtractFlags when saving a new template whose options were never set, as the
        /// options dialog's OK adds them, so ScanExtractFlags stays.
        /// </summary>
        private const ExtractFlags DefaultExtractFlags = ExtractFlags.kIncludeNestedBlocks | ExtractFlags.kIncludeBlocksInXRefs;

        /// <summary>
        /// Help identifiers passed to mHelpProvider in the constructor. Each list view shares its
        /// identifier with the placeholder label drawn over it.
        /// </summary>
        const string HIDC_CURRENT_TMPL_LABEL = "HIDC_CURRENT_TMPL_LABEL";
        const string HIDC_BLK_SRC_GROUP = "HIDC_BLK_SRC_GROUP";
        const string HIDC_BLK_SRC_DWGLISTVIEW = "HIDC_BLK_SRC_DWGLISTVIEW";
        const string HIDC_ADD_SRC_DWG_BTN = "HIDC_ADD_SRC_DWG_BTN";
        const string HIDC_REMOVE_SRC_DWG_BTN = "HIDC_REMOVE_SRC_DWG_BTN";
        const string HIDC_SCAN_FOR_BLKS_BTN = "HIDC_SCAN_FOR_BLKS_BTN";
        const string HIDC_BLK_DATA_GROUP = "HIDC_BLK_DATA_GROUP";
        const string HIDC_BLKS_GROUP = "HIDC_BLKS_GROUP";
        const string HIDC_BLKS_LV_LABEL = "HIDC_BLKS_LV_LABEL";
        const string HIDC_BLKS_LV = "HIDC_BLKS_LV";
        const string HIDC_HIDE_BLKS_CHK_BOX = "HIDC_HIDE_BLKS_CHK_BOX";
        const string HIDC_BLKS_PROPS_GROUP = "HIDC_BLKS_PROPS_GROUP";
        const string HIDC_BLKS_PROPS_LV_LABEL = "HIDC_BLKS_PROPS_LV_LABEL";
        const string HIDC_BLKS_PROPS_LV = "HIDC_BLKS_PROPS_LV";
        const string HIDC_HIDE_BLK_PROPS_CHK_BOX = "HIDC_HIDE_BLK_PROPS_CHK_BOX";
        const string HIDC_BLK_TMPL_OPTS_BTN = "HIDC_BLK_TMPL_OPTS_BTN";
        const string HIDC_BLK_TMPL_SAVE_BTN = "HIDC_BLK_TMPL_SAVE_BTN";
        const string HIDC_BLK_TMPL_CANCEL_BTN = "HIDC_BLK_TMPL_CANCEL_BTN";
        const string HIDC_BLK_TMPL_HELP_BTN = "HIDC_BLK_TMPL_HELP_BTN";

        /// <summary>
        /// One file dialog reused by every Add click; AddButton_Click sets its title, filter and
        /// multiselect each time before showing it.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog sdlgOpenFile = new System.Windows.Forms.OpenFileDialog();
        /// <summary>
        /// Owned by the caller and changed in place: scanning replaces its drawing list and flags,
        /// the checkboxes write its display options, and Save writes its selections and the file.
        /// </summary>
        private Autodesk.AutoCAD.DataExtraction.DxExtractionSettings DxSettings;
        private ImageList ImageList1;
        /// <summary>
        /// Path of the template file. Empty means unnamed, so Save asks for a path first.
        /// GetBlkFilePath returns the final value to the caller.
        /// </summary>
        private string sBlkFile = "";
        /// <summary>
        /// Set near the end of the constructor. ScanBlksButton_Click runs discovery only when it is
        /// true.
        /// </summary>
        private bool bIsInitialized;
        private const string msRegistryKeyName = "PubBlkTmplDlg";
        private System.Windows.Forms.MenuItem menuAdd;
        private System.Windows.Forms.MenuItem menuRemove;
        private System.Windows.Forms.ContextMenu ContextMenu1;
        private System.Windows.Forms.ContextMenu ContextMenu2;
        private System.Windows.Forms.MenuItem menuCheckAll;
        private System.Windows.Forms.MenuItem menuUncheckAll;
        private System.Windows.Forms.ToolTip ToolTip1;
        private Autodesk.AutoCAD.Internal.Forms.HelpProvider mHelpProvider;
        /// <summary>
        /// Global names of the non-attribute properties that IsValidProperty lets into the property
        /// list. The constructor fills it; attribute and dynamic-block properties pass without
        /// being listed here.
        /// </summary>
        private List<string> validGeneralProp = new List<string>();

        /// <summary>
        /// The bEdit flag means an existing template is being edited: saved checks are restored on
        /// scan, and Save stays usable without listed blocks. The dwgList entries become the
        /// initial source drawings.
        /// </summary>
        public PublishBlockTemplateDialog(Autodesk.AutoCAD.DataExtraction.DxExtractionSettings settings, System.Collections.Specialized.StringCollection dwgList,
            string blkFile, bool bEdit)
        {
            // Must run first, because the lines below read CurrentTmplLabel.Text and add columns
            // to list views that the designer code creates.
            InitializeComponent();

            validGeneralProp.Add("Color");
            validGeneralProp.Add("Layer");
            validGeneralProp.Add("Linetype");
            validGeneralProp.Add("LineWeight");
            validGeneralProp.Add("PlotStyleName");
            validGeneralProp.Add("Position.X");
            validGeneralProp.Add("Position.Y");
            validGeneralProp.Add("Position.Z");
            validGeneralProp.Add("Rotation");
            validGeneralProp.Add("ScaleFactors.X");
            validGeneralProp.Add("ScaleFactors.Y");
            validGeneralProp.Add("ScaleFactors.Z");

            DxSettings = settings;
            bDxSettingsSaved = bEdit;
            sBlkFile = blkFile;
            bEditBlkFile = bEdit;
            // The label's designer text is used as a format pattern; the file name part of
            // blkFile, or the localized unnamed name when blkFile is empty, fills its placeholder.
            CurrentTmplLabel.Text = string.Format(CurrentTmplLabel.Text, GetBlkFileName(blkFile));

            // Each list gets a single untitled column, which OnLayout stretches to the client
            // width.
            BlkSrcDwgsListView.Columns.Add("");
            BlksListView.Columns.Add("");
            BlkPropsListView.Columns.Add("");

            Autodesk.Windows.Forms.ImageListExtensions.EnableAutoScale(ImageList1, this);

            // Icon 0 marks a drawing the scan will read. Icon 1 marks a missing file, and the scan
            // leaves it out of the extractor's file list.
            if (dwgList.Count > 0)
            {
                Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                foreach (string dwgName in dwgList)
                {
                    int ImageIndex;
                    if (File.Exists(dwgName))
                    {
                        ImageIndex = 0;
                    }
                    else
                    {
                        // A name that is not on disk but matches the active document's name
                        // case-insensitively still gets icon 0. For example, a new drawing named
                        // Drawing1.dwg that was never saved is treated as scannable.
                        if (doc.Name.ToLower() == dwgName.ToLower())
                        {
                            // the doc hasn't been saved
                            ImageIndex = 0;
                        }
                        else
                        {
                            ImageIndex = 1;
                        }
                    }
                    FileInfo dwgf = new FileInfo(dwgName);
                    string extent = dwgf.Extension;
                    // Only names with a .dwg extension, compared in lower case, are listed. Other
                    // entries of dwgList are dropped without a message.
                    if (extent.ToLower() == ".dwg")
                    {
                        BlkSrcDwgsListView.Items.Add(dwgName, ImageIndex);
                    }
                }
            }
            mHelpProvider = new Autodesk.AutoCAD.Internal.Forms.HelpProvider();
            mHelpProvider.HelpTopic = "PUBLISHBLOCKTEMPLATEdialog";

            mHelpProvider.Add(this.CurrentTmplLabel, HIDC_CURRENT_TMPL_LABEL);
            mHelpProvider.Add(this.BlkSrcGroup, HIDC_BLK_SRC_GROUP);
            mHelpProvider.Add(this.BlkSrcDwgsListView, HIDC_BLK_SRC_DWGLISTVIEW);
            mHelpProvider.Add(this.NoDwgsMsg, HIDC_BLK_SRC_DWGLISTVIEW);
            mHelpProvider.Add(this.AddButton, HIDC_ADD_SRC_DWG_BTN);
            mHelpProvider.Add(this.RemoveButton, HIDC_REMOVE_SRC_DWG_BTN);
            mHelpProvider.Add(this.ScanBlksButton, HIDC_SCAN_FOR_BLKS_BTN);
            mHelpProvider.Add(this.BlkDataGroup, HIDC_BLK_DATA_GROUP);
            mHelpProvider.Add(this.BlksGroup, HIDC_BLKS_GROUP);
            mHelpProvider.Add(this.BlksListViewLabel, HIDC_BLKS_LV_LABEL);
            mHelpProvider.Add(this.BlksListView, HIDC_BLKS_LV);
            mHelpProvider.Add(this.NoBlksMsg, HIDC_BLKS_LV);
            mHelpProvider.Add(this.ExcludeBlksCheckBox, HIDC_HIDE_BLKS_CHK_BOX);
            mHelpProvider.Add(this.BlkPropsGroup, HIDC_BLKS_PROPS_GROUP);
            mHelpProvider.Add(this.BlkPropsListViewLabel, HIDC_BLKS_PROPS_LV_LABEL);
            mHelpProvider.Add(this.BlkPropsListView, HIDC_BLKS_PROPS_LV);
            mHelpProvider.Add(this.NoBlkPropsMsg, HIDC_BLKS_PROPS_LV);
            mHelpProvider.Add(this.ExcludeGeneralBlkPropsCheckBox, HIDC_HIDE_BLK_PROPS_CHK_BOX);
            mHelpProvider.Add(this.BlkTmplOptsButton, HIDC_BLK_TMPL_OPTS_BTN);
            mHelpProvider.Add(this.BlkTmplSaveButton, HIDC_BLK_TMPL_SAVE_BTN);
            mHelpProvider.Add(this.BlkTmplCancelButton, HIDC_BLK_TMPL_CANCEL_BTN);
            mHelpProvider.Add(this.BlkTmplHelpButton, HIDC_BLK_TMPL_HELP_BTN);

            // Set before UpdateControlsState, so later scans may run discovery.
            bIsInitialized = true;

            // Restores the exclude-blocks checkbox from the saved DisplayOptions bit. The
            // general-properties checkbox is not stored and always starts unchecked.
            bool bExcludeblks = ((DxSettings.WizardSettings.DisplayOptions & ExcludeBlksDisplayOption) != 0);
            ExcludeBlksCheckBox.Checked = bExcludeblks;
            ExcludeGeneralBlkPropsCheckBox.Checked = false;
            // Sets the button states and placeholder messages for the initial drawing list. The
            // block and property lists are still empty at this point.
            UpdateControlsState();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// When the form itself is laid out, each list's single column is set to the client width
        /// minus a scrollbar's width. For example, a 300 px client with a 17 px scrollbar gives a
        /// 283 px column, which avoids a horizontal scrollbar.
        /// </summary>
        protected override void OnLayout(System.Windows.Forms.LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (object.ReferenceEquals(levent.AffectedComponent, this))
            {
                foreach (System.Windows.Forms.ListView listView in new System.Windows.Forms.ListView[] { BlkPropsListView, BlksListView, BlkSrcDwgsListView })
                {
                    if (listView != null && listView.Columns.Count > 0)
                    {
                        listView.Columns[0].Width = listView.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
                    }
                }
            }
        }

        /// <summary>
        /// Passes the scale factor to the platform's container helper after the base scaling, so
        /// DPI changes also reach what that helper handles.
        /// </summary>
        protected override void ScaleControl(System.Drawing.SizeF factor, System.Windows.Forms.BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            Autodesk.Windows.Forms.ContainerExtensions.OnScaleControl(this, factor);
        }

        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PublishBlockTemplateDialog));
            this.ContextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuAdd = new System.Windows.Forms.MenuItem();
            this.menuRemove = new System.Windows.Forms.MenuItem();
            this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ContextMenu2 = new System.Windows.Forms.ContextMenu();
            this.menuCheckAll = new System.Windows.Forms.MenuItem();
            this.menuUncheckAll = new System.Windows.Forms.MenuItem();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.topPanel = new System.Windows.Forms.Panel();
            this.BlkSrcGroup = new System.Windows.Forms.GroupBox();
            this.NoDwgsMsg = new System.Windows.Forms.Label();
            this.ScanBlksButton = new System.Windows.Forms.Button();
            this.RemoveButton = new System.Windows.Forms.Button();
            this.AddButton = new System.Windows.Forms.Button();
            this.BlkSrcDwgsListView = new System.Windows.Forms.ListView();
            this.CurrentTmplLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.BlkTmplHelpButton = new System.Windows.Forms.Button();
            this.BlkTmplCancelButton = new System.Windows.Forms.Button();
            this.BlkTmplSaveButton = new System.Windows.Forms.Button();
            this.BlkTmplOptsButton = new System.Windows.Forms.Button();
            this.BlkDataGroup = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.BlkPropsGroup = new System.Windows.Forms.GroupBox();
            this.NoBlkPropsMsg = new System.Windows.Forms.Label();
            this.ExcludeGeneralBlkPropsCheckBox = new System.Windows.Forms.CheckBox();
            this.BlkPropsListView = new Autodesk.AutoCAD.AcDxPublishUi.ExListView();
            this.BlkPropsListViewLabel = new System.Windows.Forms.Label();
            this.BlksGroup = new System.Windows.Forms.GroupBox();
            this.NoBlksMsg = new System.Windows.Forms.Label();
            this.ExcludeBlksCheckBox = new System.Windows.Forms.CheckBox();
            this.BlksListView = new Autodesk.AutoCAD.AcDxPublishUi.ExListView();
            this.BlksListViewLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.topPanel.SuspendLayout();
            this.BlkSrcGroup.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.BlkDataGroup.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.BlkPropsGroup.SuspendLayout();
            this.BlksGroup.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContextMenu1
            // 
            this.ContextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuAdd,
            this.menuRemove});
            // 
            // menuAdd
            // 
            this.menuAdd.Index = 0;
            resources.ApplyResources(this.menuAdd, "menuAdd");
            this.menuAdd.Click += new System.EventHandler(this.menuAdd_Click);
            // 
            // menuRemove
            // 
            this.menuRemove.Index = 1;
            resources.ApplyResources(this.menuRemove, "menuRemove");
            this.menuRemove.Click += new System.EventHandler(this.menuRemove_Click);
            // 
            // ImageList1
            // 
            this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
            this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList1.Images.SetKeyName(0, "");
            this.ImageList1.Images.SetKeyName(1, "");
            // 
            // ContextMenu2
            // 
            this.ContextMenu2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuCheckAll,
            this.menuUncheckAll});
            // 
            // menuCheckAll
            // 
            this.menuCheckAll.Index = 0;
            resources.ApplyResources(this.menuCheckAll, "menuCheckAll");
            this.menuCheckAll.Click += new System.EventHandler(this.menuCheckAll_Click);
            // 
            // menuUncheckAll
            // 
            this.menuUncheckAll.Index = 1;
            resources.ApplyResources(this.menuUncheckAll, "menuUncheckAll");
            this.menuUncheckAll.Click += new System.EventHandler(this.menuUncheckAll_Click);
            // 
            // topPanel
            // 
            resources.ApplyResources(this.topPanel, "topPanel");
            this.topPanel.BackColor = System.Drawing.SystemColors.Control;
            this.topPanel.Controls.Add(this.BlkSrcGroup);
            this.topPanel.Controls.Add(this.CurrentTmplLabel);
            this.topPanel.Name = "topPanel";
            // 
            // BlkSrcGroup
            // 
            resources.ApplyResources(this.BlkSrcGroup, "BlkSrcGroup");
            this.BlkSrcGroup.Controls.Add(this.NoDwgsMsg);
            this.BlkSrcGroup.Controls.Add(this.ScanBlksButton);
            this.BlkSrcGroup.Controls.Add(this.RemoveButton);
            this.BlkSrcGroup.Controls.Add(this.AddButton);
            this.BlkSrcGroup.Controls.Add(this.BlkSrcDwgsListView);
            this.BlkSrcGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.BlkSrcGroup.Name = "BlkSrcGroup";
            this.BlkSrcGroup.TabStop = false;
            // 
            // NoDwgsMsg
            // 
            resources.ApplyResources(this.NoDwgsMsg, "NoDwgsMsg");
            this.NoDwgsMsg.BackColor = System.Drawing.SystemColors.Window;
            this.NoDwgsMsg.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.NoDwgsMsg.ForeColor = System.Drawing.SystemColors.GrayText;
            this.NoDwgsMsg.Name = "NoDwgsMsg";
            // 
            // ScanBlksButton
            // 
            resources.ApplyResources(this.ScanBlksButton, "ScanBlksButton");
            this.ScanBlksButton.Name = "ScanBlksButton";
            this.ScanBlksButton.Click += new System.EventHandler(this.ScanBlksButton_Click);
            // 
            // RemoveButton
            // 
            resources.ApplyResources(this.RemoveButton, "RemoveButton");
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // AddButton
            // 
            resources.ApplyResources(this.AddButton, "AddButton");
            this.AddButton.Name = "AddButton";
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // BlkSrcDwgsListView
            // 
            resources.ApplyResources(this.BlkSrcDwgsListView, "BlkSrcDwgsListView");
            this.BlkSrcDwgsListView.ContextMenu = this.ContextMenu1;
            this.BlkSrcDwgsListView.FullRowSelect = true;
            this.BlkSrcDwgsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.BlkSrcDwgsListView.HideSelection = false;
            this.BlkSrcDwgsListView.Name = "BlkSrcDwgsListView";
            this.BlkSrcDwgsListView.SmallImageList = this.ImageList1;
            this.BlkSrcDwgsListView.UseCompatibleStateImageBehavior = false;
            this.BlkSrcDwgsListView.View = System.Windows.Forms.View.Details;
            this.BlkSrcDwgsListView.SelectedIndexChanged += new System.EventHandler(this.BlkSrcDwgsListView_SelectedIndexChanged);
            this.BlkSrcDwgsListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BlkSrcDwgsListView_KeyDown);
            // 
            // CurrentTmplLabel
            // 
            resources.ApplyResources(this.CurrentTmplLabel, "CurrentTmplLabel");
            this.CurrentTmplLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CurrentTmplLabel.Name = "CurrentTmplLabel";
            // 
            // bottomPanel
            // 
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.BackColor = System.Drawing.SystemColors.Control;
            this.bottomPanel.Controls.Add(this.BlkTmplHelpButton);
            this.bottomPanel.Controls.Add(this.BlkTmplCancelButton);
            this.bottomPanel.Controls.Add(this.BlkTmplSaveButton);
            this.bottomPanel.Controls.Add(this.BlkTmplOptsButton);
            this.bottomPanel.Controls.Add(this.BlkDataGroup);
            this.bottomPanel.Name = "bottomPanel";
            // 
            // BlkTmplHelpButton
            // 
            resources.ApplyResources(this.BlkTmplHelpButton, "BlkTmplHelpButton");
            this.BlkTmplHelpButton.Name = "BlkTmplHelpButton";
            this.BlkTmplHelpButton.Click += new System.EventHandler(this.BlkTmplHelpButton_Click);
            // 
            // BlkTmplCancelButton
            // 
            resources.ApplyResources(this.BlkTmplCancelButton, "BlkTmplCancelButton");
            this.BlkTmplCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BlkTmplCancelButton.Name = "BlkTmplCancelButton";
            this.BlkTmplCancelButton.Click += new System.EventHandler(this.BlkTmplCancelButton_Click);
            // 
            // BlkTmplSaveButton
            // 
            resources.ApplyResources(this.BlkTmplSaveButton, "BlkTmplSaveButton");
            this.BlkTmplSaveButton.Name = "BlkTmplSaveButton";
            this.BlkTmplSaveButton.Click += new System.EventHandler(this.BlkTmplSaveButton_Click);
            // 
            // BlkTmplOptsButton
            // 
            resources.ApplyResources(this.BlkTmplOptsButton, "BlkTmplOptsButton");
            this.BlkTmplOptsButton.Name = "BlkTmplOptsButton";
            this.BlkTmplOptsButton.Click += new System.EventHandler(this.BlkTmplOptsButton_Click);
            // 
            // BlkDataGroup
            // 
            resources.ApplyResources(this.BlkDataGroup, "BlkDataGroup");
            this.BlkDataGroup.BackColor = System.Drawing.SystemColors.Control;
            this.BlkDataGroup.Controls.Add(this.tableLayoutPanel2);
            this.BlkDataGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.BlkDataGroup.Name = "BlkDataGroup";
            this.BlkDataGroup.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.BlkPropsGroup, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.BlksGroup, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // BlkPropsGroup
            // 
            resources.ApplyResources(this.BlkPropsGroup, "BlkPropsGroup");
            this.BlkPropsGroup.Controls.Add(this.NoBlkPropsMsg);
            this.BlkPropsGroup.Controls.Add(this.ExcludeGeneralBlkPropsCheckBox);
            this.BlkPropsGroup.Controls.Add(this.BlkPropsListView);
            this.BlkPropsGroup.Controls.Add(this.BlkPropsListViewLabel);
            this.BlkPropsGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.BlkPropsGroup.Name = "BlkPropsGroup";
            this.BlkPropsGroup.TabStop = false;
            // 
            // NoBlkPropsMsg
            // 
            resources.ApplyResources(this.NoBlkPropsMsg, "NoBlkPropsMsg");
            this.NoBlkPropsMsg.BackColor = System.Drawing.SystemColors.Window;
            this.NoBlkPropsMsg.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.NoBlkPropsMsg.ForeColor = System.Drawing.SystemColors.GrayText;
            this.NoBlkPropsMsg.Name = "NoBlkPropsMsg";
            // 
            // ExcludeGeneralBlkPropsCheckBox
            // 
            resources.ApplyResources(this.ExcludeGeneralBlkPropsCheckBox, "ExcludeGeneralBlkPropsCheckBox");
            this.ExcludeGeneralBlkPropsCheckBox.Name = "ExcludeGeneralBlkPropsCheckBox";
            this.ExcludeGeneralBlkPropsCheckBox.Click += new System.EventHandler(this.ExcludeGeneralBlkPropsCheckBox_Click);
            // 
            // BlkPropsListView
            // 
            resources.ApplyResources(this.BlkPropsListView, "BlkPropsListView");
            this.BlkPropsListView.CheckBoxes = true;
            this.BlkPropsListView.ContextMenu = this.ContextMenu2;
            this.BlkPropsListView.DoubleClickActivation = false;
            this.BlkPropsListView.FullRowSelect = true;
            this.BlkPropsListView.HeaderContextMenu = null;
            this.BlkPropsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.BlkPropsListView.HideSelection = false;
            this.BlkPropsListView.LastRightClickedColumn = -1;
            this.BlkPropsListView.Name = "BlkPropsListView";
            this.BlkPropsListView.SortColumn = -1;
            this.BlkPropsListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.BlkPropsListView.SortOnColumnClick = true;
            this.BlkPropsListView.UseCompatibleStateImageBehavior = false;
            this.BlkPropsListView.View = System.Windows.Forms.View.Details;
            this.BlkPropsListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.BlkPropsListView_ItemChecked);
            // 
            // BlkPropsListViewLabel
            // 
            resources.ApplyResources(this.BlkPropsListViewLabel, "BlkPropsListViewLabel");
            this.BlkPropsListViewLabel.Name = "BlkPropsListViewLabel";
            // 
            // BlksGroup
            // 
            resources.ApplyResources(this.BlksGroup, "BlksGroup");
            this.BlksGroup.Controls.Add(this.NoBlksMsg);
            this.BlksGroup.Controls.Add(this.ExcludeBlksCheckBox);
            this.BlksGroup.Controls.Add(this.BlksListView);
            this.BlksGroup.Controls.Add(this.BlksListViewLabel);
            this.BlksGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.BlksGroup.Name = "BlksGroup";
            this.BlksGroup.TabStop = false;
            // 
            // NoBlksMsg
            // 
            resources.ApplyResources(this.NoBlksMsg, "NoBlksMsg");
            this.NoBlksMsg.BackColor = System.Drawing.SystemColors.Window;
            this.NoBlksMsg.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.NoBlksMsg.ForeColor = System.Drawing.SystemColors.GrayText;
            this.NoBlksMsg.Name = "NoBlksMsg";
            // 
            // ExcludeBlksCheckBox
            // 
            resources.ApplyResources(this.ExcludeBlksCheckBox, "ExcludeBlksCheckBox");
            this.ExcludeBlksCheckBox.Name = "ExcludeBlksCheckBox";
            this.ExcludeBlksCheckBox.Click += new System.EventHandler(this.ExcludeBlksCheckBox_Click);
            // 
            // BlksListView
            // 
            resources.ApplyResources(this.BlksListView, "BlksListView");
            this.BlksListView.CheckBoxes = true;
            this.BlksListView.ContextMenu = this.ContextMenu2;
            this.BlksListView.DoubleClickActivation = false;
            this.BlksListView.FullRowSelect = true;
            this.BlksListView.HeaderContextMenu = null;
            this.BlksListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.BlksListView.HideSelection = false;
            this.BlksListView.LastRightClickedColumn = -1;
            this.BlksListView.Name = "BlksListView";
            this.BlksListView.SortColumn = -1;
            this.BlksListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.BlksListView.SortOnColumnClick = true;
            this.BlksListView.UseCompatibleStateImageBehavior = false;
            this.BlksListView.View = System.Windows.Forms.View.Details;
            this.BlksListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.BlksListView_ItemChecked);
            // 
            // BlksListViewLabel
            // 
            resources.ApplyResources(this.BlksListViewLabel, "BlksListViewLabel");
            this.BlksListViewLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.BlksListViewLabel.Name = "BlksListViewLabel";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.bottomPanel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.topPanel, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // PublishBlockTemplateDialog
            // 
            this.AcceptButton = this.BlkTmplSaveButton;
            this.CancelButton = this.BlkTmplCancelButton;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PublishBlockTemplateDialog";
            this.ShowInTaskbar = false;
            Autodesk.Windows.Forms.FormExtensions.EnableDefaultAutoScale(this, System.Windows.Forms.AutoScaleMode.Dpi, true);
            this.topPanel.ResumeLayout(false);
            this.BlkSrcGroup.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.BlkDataGroup.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.BlkPropsGroup.ResumeLayout(false);
            this.BlksGroup.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

		#region Event handling methods
        // UI events
		private void BlkSrcDwgsListView_SelectedIndexChanged (object sender, System.EventArgs e)
		{
            // Any change of selection can change whether Remove is enabled, so the full control
            // state is recomputed.
            UpdateControlsState();
		}

        /// <summary>
        /// The Delete key goes through the same path as the Remove button, including its rescan.
        /// </summary>
        private void BlkSrcDwgsListView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // remove selected dwg files
                this.RemoveButton_Click(sender, e);
            }
        }

        /// <summary>
        /// The source-list context menu reuses the button handlers, so both routes behave alike.
        /// </summary>
        private void menuAdd_Click(object sender, System.EventArgs e)
        {
            AddButton_Click(sender, e);
        }

        private void menuRemove_Click(object sender, System.EventArgs e)
        {
            RemoveButton_Click(sender, e);
        }

        // Button events
		private void AddButton_Click (object sender, System.EventArgs e)
		{
            // The dialog is reconfigured on every click because the same instance is reused.
            sdlgOpenFile.Title = LocalResources.GetString("SelectDwgs");
            sdlgOpenFile.Multiselect = true;
            sdlgOpenFile.DefaultExt = "dwg";
            sdlgOpenFile.Filter = LocalResources.GetString("dwgFilter");
            sdlgOpenFile.FilterIndex = 1;

            if (sdlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;
                // Existing entries are lower-cased with the invariant culture, so the duplicate
                // check ignores case. Each accepted file is also added, which keeps a name picked
                // twice from being listed twice.
                System.Collections.Specialized.StringCollection currentEntries = new System.Collections.Specialized.StringCollection();

                foreach (ListViewItem item in BlkSrcDwgsListView.Items)
                {
                    currentEntries.Add(item.Text.ToLower(ci));
                }

                bool bInvalidFileName = false;
                foreach (string dwgName in sdlgOpenFile.FileNames)
                {
                    if (!currentEntries.Contains(dwgName.ToLower(ci)))
                    {
                        FileInfo dwgf = new FileInfo(dwgName);
                        string extent = dwgf.Extension;
                        // Non-dwg picks are skipped, and a single message after the loop covers
                        // all of them. A missing file, by contrast, gets its own message each.
                        if (extent.ToLower(ci) != ".dwg")
                        {
                            bInvalidFileName = true;
                            continue;
                        }
                        if (File.Exists(dwgName))
                        {
                            BlkSrcDwgsListView.Items.Add(dwgName, 0);
                            currentEntries.Add(dwgName.ToLower(ci));
                        }
                        else
                        {
                            MessageBox.Show(string.Format(LocalResources.GetString("FileNotFound"), dwgName),
                                LocalResources.GetString("AppName"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }

                if (bInvalidFileName)
                {
                    MessageBox.Show(LocalResources.GetString("NonDwgMessage"),
                                LocalResources.GetString("AppName"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            // Runs even when the dialog was cancelled; it only recomputes state.
            UpdateControlsState();
        }

        /// <summary>
        /// After the selected drawings are removed, the form rescans, so the block and property
        /// lists show only what the remaining drawings contain.
        /// </summary>
        private void RemoveButton_Click(object sender, System.EventArgs e)
        {
            foreach (ListViewItem Item in BlkSrcDwgsListView.SelectedItems)
            {
                Item.Remove();
            }

            ScanBlksButton_Click(sender, e);
            UpdateControlsState();
        }

        /// <summary>
        /// Counts the discovered descriptors whose Type is BlockReference. A result of 0 tells the
        /// scan there is nothing to list.
        /// </summary>
        private int GetBlockCounts(List<Autodesk.AutoCAD.DataExtraction.IDxTypeDescriptor> DiscoveredTypesAndProperties)
        {
            int Counts = 0;
            foreach (Autodesk.AutoCAD.DataExtraction.IDxTypeDescriptor typeDescriptor in DiscoveredTypesAndProperties)
            {
                if (typeDescriptor.Type == typeof(Autodesk.AutoCAD.DatabaseServices.BlockReference))
                {
                    ++Counts;
                }
            }
            return Counts;
        }

        /// <summary>
        /// Mirrors the exclude-blocks checkbox into its DisplayOptions bit. It is called on scan,
        /// on either checkbox click and on save, so the stored bit always matches the checkbox at
        /// those points.
        /// </summary>
        private void CheckBoxChanged()
        {
            // store a bit for the hide/display unused block step
            if (ExcludeBlksCheckBox.Checked)
            {
                DxSettings.WizardSettings.DisplayOptions |= ExcludeBlksDisplayOption;
            }
            else
            {
                DxSettings.WizardSettings.DisplayOptions &= ~ExcludeBlksDisplayOption;
            }
        }
        /// <summary>
        /// Rebuilds the extraction input from the listed drawings, runs discovery, then refreshes
        /// both lists. Any exception is caught here and ends the scan without a message, and
        /// bScanning is always reset in finally.
        /// </summary>
        private void ScanBlksButton_Click(object sender, System.EventArgs e)
		{
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                if (bIsInitialized)
                {
                    // A fresh file list replaces the old one, so drawings removed from the view
                    // also drop out of the extraction.
                    DxSettings.DrawingDataExtractor.Settings.DrawingList = new Autodesk.AutoCAD.DataExtraction.DxFileList();
                    Autodesk.AutoCAD.DataExtraction.IDxFileList drawingList = DxSettings.DrawingDataExtractor.Settings.DrawingList;
                    foreach (ListViewItem item in BlkSrcDwgsListView.Items)
                    {
                        // Only rows with icon 0 whose file still exists are added, each with the
                        // root directory derived from the template path. Unsaved open documents
                        // are handled after discovery.
                        if (item.ImageIndex == 0)
                        {
                            FileInfo fi = new FileInfo(item.Text);
                            if (fi.Exists)
                            {
                                drawingList.AddFile(new Autodesk.AutoCAD.DataExtraction.DxFileReference(BlockTemplateDialogMgr.GetRootDirectory(sBlkFile), fi.FullName));
                            }
                        }
                    }

                    // Both bits are OR'ed and not cleared here, so they stay set in the settings
                    // that are saved later.
                    DxSettings.WizardSettings.DisplayOptions |= ScanDisplayOption;
                    DxSettings.DrawingDataExtractor.Settings.ExtractFlags |= ScanExtractFlags;

                    CheckBoxChanged();

                    Autodesk.AutoCAD.DataExtraction.IDxDrawingDataExtractor dataExtractor = DxSettings.DrawingDataExtractor;
                    // The selected-object list is emptied before discovery.
                    dataExtractor.Settings.SelectedObjects = new List<Handle>();
                    try
                    {
                        // A false result ends the scan with both lists and messages left as they
                        // were.
                        if (!dataExtractor.DiscoverTypesAndProperties(BlockTemplateDialogMgr.GetRootDirectory(sBlkFile)))
                        {
                            return;
                        }
                    }
                    catch(Autodesk.AutoCAD.Runtime.Exception ex)
                    {
                        // The exception is rethrown to the outer catch, which swallows it, so a
                        // failed discovery also just ends the scan.
                        throw ex;
                    }

                    // check if unsaved dwg files are in the list
                    foreach(ListViewItem item in BlkSrcDwgsListView.Items)
                    {
                        FileInfo fi = new FileInfo(item.Text);
                        if (!fi.Exists)
                        {
                            DocumentCollection docs = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
                            foreach (Document doc in docs)
                            {
                                if (String.Compare(doc.Name, item.Text, true) == 0)
                                {
                                    Autodesk.AutoCAD.DataExtraction.DxDrawingDataExtractor acDxDataExtrator= dataExtractor as Autodesk.AutoCAD.DataExtraction.DxDrawingDataExtractor;
                                    acDxDataExtrator.DiscoverTypesAndProperties(doc.Database);
                                    break;
                                }
                            }
                        }
                    }

                    // With no block types found, both placeholders show the no-attributes text and
                    // both lists are emptied. The return also skips UpdateControlsState, so that
                    // text is not overwritten.
                    int nBlks = GetBlockCounts(dataExtractor.DiscoveredTypesAndProperties);
                    if (nBlks < 1)
                    {
                        // no block attributes are found
                        string strBlkAttrib = LocalResources.GetString("NoBlkAttribsMsg");
                        NoBlksMsg.Visible = true;
                        NoBlksMsg.Text = strBlkAttrib;
                        NoBlkPropsMsg.Visible = true;
                        NoBlkPropsMsg.Text = strBlkAttrib;
                        BlksListView.Items.Clear();
                        BlkPropsListView.Items.Clear();
                        return;
                    }

                    SetCurrentReport();

                    // Tells the refreshes this is a fresh scan: rows take saved checks when a
                    // template was saved or edited, otherwise every row starts checked.
                    bScanning = true;
                    RefreshObjectList();
                    if (BlksListView.Items.Count > 0)
                    {
                        // Selects the first visible block, which UpdateBlkListViewCtrls reads when
                        // choosing the property placeholder text.
                        BlksListView.TopItem.Selected = true;
                    }
                    RefreshPropertyList();
                }

                UpdateControlsState();

                // When saved settings exist, block and property checks are set again from the
                // saved names, matched by each row's Name, which holds the global name.
                if (bDxSettingsSaved)
                {
                    foreach (ListViewItem item in BlksListView.Items)
                    {
                        item.Checked = DxSettings.WizardSettings.SelectedTypeNames.Contains(item.Name);
                    }
                    foreach (ListViewItem item in BlkPropsListView.Items)
                    {
                        item.Checked = DxSettings.WizardSettings.SelectedPropertyNames.Contains(item.Name);
                    }
                }
            }
            catch (System.Exception)
            {
                // something weird happened
                return;
            }
            finally
            {
                bScanning = false;
            }
		}

        /// <summary>
        /// Rebuilds the block list under the new exclusion, keeping existing checks because
        /// bScanning is false, then rebuilds the properties for the blocks still checked. It stores
        /// the checkbox bit and returns focus to the block list.
        /// </summary>
        private void ExcludeBlksCheckBox_Click(object sender, System.EventArgs e)
        {
            RefreshObjectList();
            RefreshPropertyList();
            bDisablePropUpdate = true;
            UpdateControlsState();
            bDisablePropUpdate = false;

            CheckBoxChanged();
            BlksListView.Focus();
        }

        /// <summary>
        /// Rebuilds only the property list. Existing property checks are kept by global name.
        /// </summary>
        private void ExcludeGeneralBlkPropsCheckBox_Click(object sender, System.EventArgs e)
        {
            RefreshPropertyList();
            this.CheckBoxChanged();
            this.BlkPropsListView.Focus();
        }

        /// <summary>
        /// Ignored during bulk refreshes. Otherwise a block check change rebuilds the property
        /// list, because properties are listed only for checked blocks.
        /// </summary>
        private void BlksListView_ItemChecked (object sender, System.Windows.Forms.ItemCheckedEventArgs e)
		{
            if (m_InListRefresh)
            {
                return;
            }

            ListViewItem oItem = BlksListView.Items[e.Item.Index];
            if (oItem == null)
            {
                return;
            }

            RefreshPropertyList();
            UpdateBlkListViewCtrls();
        }

        /// <summary>
        /// A property check change only affects the messages and the Save button, so no list is
        /// rebuilt.
        /// </summary>
        private void BlkPropsListView_ItemChecked (object sender, System.Windows.Forms.ItemCheckedEventArgs e)
		{
            if (m_InListRefresh)
            {
               return;
            }

            ListViewItem oItem = BlkPropsListView.Items[e.Item.Index];
            if (oItem == null)
            {
               return;
            }

            UpdateBlkListViewCtrls();
        }

        /// <summary>
        /// Sets or clears both data-link flags on a column together, and leaves columns flagged
        /// Immutable unchanged. For example, with bSelect false, a column holding both flags ends
        /// with neither, while its other flags stay.
        /// </summary>
        private void SetColumnSelected(Autodesk.AutoCAD.DataExtraction.IDxColumn c, bool bSelect)
        {
            if (c == null)
            {
                Debug.Assert(false, "Null parameter passed in");	// couldn't happen
                return;
            }

            if (((c.Flags & Autodesk.AutoCAD.DataExtraction.PropertyFlags.Immutable) > 0))
            {
                return;	// protect programmatically non-editable columns
            }

            Autodesk.AutoCAD.DataExtraction.PropertyFlags propertyFlags =
                Autodesk.AutoCAD.DataExtraction.PropertyFlags.IncludeInDataLinkExport |
                Autodesk.AutoCAD.DataExtraction.PropertyFlags.IncludeInDataLinkRefresh;

            if (bSelect)
            {
                c.Flags |= propertyFlags;
            }
            else
            {
                c.Flags &= ~propertyFlags;
            }
        }

        /// <summary>
        /// The options dialog is told whether settings already exist: either saved, or accepted
        /// once in this dialog. OK sets bInitOption, which stops Save from adding
        /// DefaultExtractFlags.
        /// </summary>
        private void BlkTmplOptsButton_Click(object sender, System.EventArgs e)
        {
            PublishBlockTemplateOptionsDialog dlg = new PublishBlockTemplateOptionsDialog(DxSettings, bDxSettingsSaved || bInitOption);
            
            DialogResult result = Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(this.ParentForm, dlg);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                bInitOption = true;

                UpdateBlkListViewCtrls();
            }
        }

        /// <summary>
        /// Writes the choices into DxSettings and saves the file, asking for a path first if the
        /// template is unnamed. AcDxObjectTypeGlobalName is always added to the selected property
        /// names, even when no blocks are listed.
        /// </summary>
        private void BlkTmplSaveButton_Click(object sender, System.EventArgs e)
        {
            if (!DxSettings.WizardSettings.SelectedPropertyNames.Contains("AcDxObjectTypeGlobalName"))
            {
                DxSettings.WizardSettings.SelectedPropertyNames.Add("AcDxObjectTypeGlobalName");
            }

            // Selections are synced only when block rows are shown; otherwise the saved selection
            // is kept as it was.
            if (!NoBlksMsg.Visible)
            {
                // store a bit for the hide/display unused block step
                CheckBoxChanged();

                Autodesk.AutoCAD.DataExtraction.WizardSettings wizardSettings = DxSettings.WizardSettings;

                // Adds each checked row's global name and removes each unchecked one. Names
                // without a row here, such as blocks hidden by the exclusion, keep their earlier
                // state.
                foreach (System.Windows.Forms.ListViewItem Item in BlksListView.Items)
                {
                    if (Item.Checked)
                    {
                        if (!wizardSettings.SelectedTypeNames.Contains(Item.Name))
                        {
                            wizardSettings.SelectedTypeNames.Add(Item.Name);
                        }
                    }
                    if (!Item.Checked)
                    {
                        if (wizardSettings.SelectedTypeNames.Contains(Item.Name))
                        {
                            wizardSettings.SelectedTypeNames.Remove(Item.Name);
                        }
                    }
                }
                foreach (System.Windows.Forms.ListViewItem Item in BlkPropsListView.Items)
                {
                    if (Item.Checked)
                    {
                        if (!wizardSettings.SelectedPropertyNames.Contains(Item.Name))
                        {
                            wizardSettings.SelectedPropertyNames.Add(Item.Name);
                        }
                    }
                    if (!Item.Checked)
                    {
                        if (wizardSettings.SelectedPropertyNames.Contains(Item.Name))
                        {
                            wizardSettings.SelectedPropertyNames.Remove(Item.Name);
                        }
                    }
                }

                // Applies the final name lists to the discovered types, so the saved extractor
                // settings match the checks.
                DxSettings.DrawingDataExtractor.Settings.SetSelectedTypesAndProperties(DxSettings.DrawingDataExtractor.DiscoveredTypesAndProperties,
                    DxSettings.WizardSettings.SelectedTypeNames, DxSettings.WizardSettings.SelectedPropertyNames);
            }

            // An unnamed template asks for a .dxe path. Cancelling returns with the dialog still
            // open, but the selections above are already written into DxSettings.
            if (sBlkFile.Length == 0)
            {
                Autodesk.AutoCAD.Windows.SaveFileDialog.SaveFileDialogFlags filedlgFlags = 0;
                Autodesk.AutoCAD.Windows.SaveFileDialog sdlgSaveAs = new Autodesk.AutoCAD.Windows.SaveFileDialog(LocalResources.GetString("SaveBlkTmplFile"),
                    LocalResources.GetString("InitialBlkFileName"), "dxe", 
                    "AcDxPublishUiSaveAs", filedlgFlags);
                if (sdlgSaveAs.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    sBlkFile = sdlgSaveAs.Filename;
                }
                else
                {
                    return;
                }
            }

            // Only a template that was never saved and whose options were never accepted gets the
            // default flags.
            if (!bInitOption && !bDxSettingsSaved)
            {
                DxSettings.DrawingDataExtractor.Settings.ExtractFlags |= DefaultExtractFlags;
            }
            // File references are adjusted to the new template path before writing, since sBlkFile
            // may have just been chosen.
            DxSettings.AdjustFileReferencesPerNewDxeFileName(sBlkFile);
            DxSettings.Save(sBlkFile);

            bDxSettingsSaved = true;

            // Setting DialogResult closes the modal form with OK; the caller reads the path
            // through GetBlkFilePath.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void BlkTmplCancelButton_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Opens the dialog's help topic, the same one registered for its controls.
        /// </summary>
        private void BlkTmplHelpButton_Click(object sender, System.EventArgs e)
        {
            mHelpProvider.InvokeHelp();
        }

        #endregion

        #region Form operation methods

        /// <summary>
        /// Remove, in both the button and the menu, needs at least one selected drawing, and Scan
        /// needs at least one listed drawing. The no-drawings message shows exactly when the source
        /// list is empty.
        /// </summary>
        private void UpdateControlsState()
        {
            if ((BlkSrcDwgsListView.Items.Count == 0) || (BlkSrcDwgsListView.SelectedItems.Count == 0))
            {
                menuRemove.Enabled = false;
                RemoveButton.Enabled = false;
            }
            else
            {
                menuRemove.Enabled = true;
                RemoveButton.Enabled = true;
            }
            if (BlkSrcDwgsListView.Items.Count == 0)
            {
                ScanBlksButton.Enabled = false;
            }
            else
            {
                ScanBlksButton.Enabled = true;
            }
            // Warning/error messages
            NoDwgsMsg.Visible = BlkSrcDwgsListView.Items.Count == 0;

            UpdateBlkListViewCtrls();
        }

        /// <summary>
        /// Chooses the placeholder texts in a set order and enables Save. For example, with
        /// drawings listed, 3 block rows, none selected and no property rows, the property
        /// placeholder asks the user to select a block. With a block selected and still no property
        /// rows, it shows the no-attributes text.
        /// </summary>
        private void UpdateBlkListViewCtrls()
        {
            if (BlkSrcDwgsListView.Items.Count == 0)
            {
                NoBlksMsg.Text = "";
            }
            else
            {
                NoBlksMsg.Text = LocalResources.GetString("ScanBlocksMsg");
            }
            // The block placeholder shows whenever the block list is empty; its text is empty when
            // there are no drawings.
            NoBlksMsg.Visible = BlksListView.Items.Count == 0;

            if (BlkSrcDwgsListView.Items.Count == 0)
            {
                NoBlkPropsMsg.Text = "";
            }
            else if ((BlksListView.Items.Count > 0) && (BlksListView.SelectedItems.Count == 0))
            {
                NoBlkPropsMsg.Text = LocalResources.GetString("SelectBlockForPropsMsg");
            }
            else if ((BlksListView.Items.Count > 0) && (BlksListView.SelectedItems.Count >= 0) &&
                     (BlkPropsListView.Items.Count == 0))
            {
                NoBlkPropsMsg.Text = LocalResources.GetString("NoBlkAttribsMsg");
            }
            else
            {
                NoBlkPropsMsg.Text = LocalResources.GetString("ScanBlocksMsg");
            }
            // The property placeholder also shows whenever the block placeholder does, so both
            // panes look empty together.
            NoBlkPropsMsg.Visible = (BlkPropsListView.Items.Count == 0) || NoBlksMsg.Visible;
            // Save depends only on the block checks, or on editing mode when no blocks are listed.
            BlkTmplSaveButton.Enabled = IsAnyBlockSelected();
        }

        /// <summary>
        /// Returns the list view that has focus, or null when none of the three has it. The
        /// context-menu handlers focus their source control first so this finds it.
        /// </summary>
        private System.Windows.Forms.ListView GetCurrentListView()
        {
            if (BlkSrcDwgsListView.Focused)
            {
                return BlkSrcDwgsListView;
            }
            if (BlksListView.Focused)
            {
                return BlksListView;
            }
            if (BlkPropsListView.Focused)
            {
                return BlkPropsListView;
            }
            return null;
        }

        /// <summary>
        /// Checks every row of the list the menu opened on, with the guard set so ItemChecked does
        /// not rebuild once per row. A single refresh follows: properties and messages for the
        /// block list, messages only for the property list.
        /// </summary>
        private void menuCheckAll_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control popupCtrl = this.ContextMenu2.SourceControl;
            popupCtrl.Focus();
            System.Windows.Forms.ListView listCtrl = GetCurrentListView();
            if (listCtrl == null)
            {
                return;
            }

            m_InListRefresh = true;
            foreach (System.Windows.Forms.ListViewItem Item in listCtrl.Items)
            {
                Item.Checked = true;
            }
            m_InListRefresh = false;

            if (listCtrl == BlksListView)
            {
                RefreshPropertyList();
                UpdateBlkListViewCtrls();
                return;
            }
            if (listCtrl == this.BlkPropsListView)
            {
                UpdateBlkListViewCtrls();
                return;
            }
        }

        /// <summary>
        /// Mirrors menuCheckAll_Click, with the same guard and the same single refresh afterwards.
        /// </summary>
        private void menuUncheckAll_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control popupCtrl = this.ContextMenu2.SourceControl;
            popupCtrl.Focus();
            System.Windows.Forms.ListView listCtrl = GetCurrentListView();
            if (listCtrl == null)
            {
                return;
            }

            m_InListRefresh = true;
            foreach (System.Windows.Forms.ListViewItem Item in listCtrl.Items)
            {
                Item.Checked = false;
            }
            m_InListRefresh = false;

            if (listCtrl == BlksListView)
            {
                RefreshPropertyList();
                UpdateBlkListViewCtrls();
                return;
            }
            if (listCtrl == BlkPropsListView)
            {
                UpdateBlkListViewCtrls();
                return;
            }
        }

        /// <summary>
        /// Rebuilds the block rows from the discovered in-use BlockReference types. Earlier checks
        /// are captured by descriptor reference before the list is cleared, so they carry over only
        /// while the same discovery result is in use.
        /// </summary>
        private void RefreshObjectList()
        {
            m_InListRefresh = true;
            try
            {
                Autodesk.AutoCAD.DataExtraction.IDxDrawingDataExtractor dde = DxSettings.DrawingDataExtractor;
                List<Autodesk.AutoCAD.DataExtraction.IDxTypeDescriptor> discoveredTypesAndProperties = dde.DiscoveredTypesAndProperties;
                if (discoveredTypesAndProperties == null)
                {
                    // Without discovery results the current rows are left untouched; the finally
                    // block still clears the guard.
                    return;
                }

                List<Autodesk.AutoCAD.DataExtraction.IDxTypeDescriptor> CheckedObjList = new List<Autodesk.AutoCAD.DataExtraction.IDxTypeDescriptor>();
                foreach (ListViewItem item in BlksListView.Items)
                {
                    if (item.Checked)
                    {
                        CheckedObjList.Add(item.Tag as Autodesk.AutoCAD.DataExtraction.IDxTypeDescriptor);
                    }
                }

                this.BlksListView.BeginUpdate();
                this.BlksListView.Items.Clear();

                bool ExcludeBlksInUse = ExcludeBlksCheckBox.Checked;
                foreach (Autodesk.AutoCAD.DataExtraction.IDxTypeDescriptor typeDescriptor in discoveredTypesAndProperties)
                {
                    if ((typeDescriptor.Type == typeof(Autodesk.AutoCAD.DatabaseServices.BlockReference)) && typeDescriptor.IsInUse)
                    {
                        // A block counts as plain when none of its properties is an attribute or a
                        // dynamic-block property. Plain blocks are hidden while the exclude
                        // checkbox is checked.
                        bool IsPlainBlk = true;
                        foreach (Autodesk.AutoCAD.DataExtraction.IDxPropertyDescriptor propDesc in typeDescriptor.Properties)
                        {
                            if (propDesc.PropertyDescriptor is Autodesk.AutoCAD.DataExtraction.DynamicBlockPropertyDescriptor ||
                                propDesc.PropertyDescriptor is Autodesk.AutoCAD.DataExtraction.BlockAttributePropertyDescriptor)
                            {
                                IsPlainBlk = false;
                                break;
                            }
                        }

                        if (!(ExcludeBlksInUse && IsPlainBlk))
                        {
                            ListViewItem oItem = new ListViewItem(typeDescriptor.DisplayName);
                            // Scanning with saved settings takes checks from the saved type names.
                            // Scanning otherwise checks every row. Any other refresh restores the
                            // checks captured above.
                            if (bScanning && bDxSettingsSaved)
                            {
                                oItem.Checked = DxSettings.WizardSettings.SelectedTypeNames.Contains(typeDescriptor.GlobalName);
                            }
                            else if (bScanning)
                            {
                                oItem.Checked = true;
                            }
                            else
                            {
                                oItem.Checked = CheckedObjList.Contains(typeDescriptor);
                            }
                            // The row's Name holds the global name, so RefreshPropertyList can
                            // look rows up with ContainsKey and Save can sync names.
                            oItem.Name = typeDescriptor.GlobalName;
                            oItem.Tag = typeDescriptor;
                            this.BlksListView.Items.Add(oItem);
                        }
                    }
                }
                if (this.BlksListView.Sorting == SortOrder.None)
                {
                    this.BlksListView.Sorting = SortOrder.Ascending;
                }
                // Sorts by the first column only when no sort column was set yet, so a sort chosen
                // by a column click is kept.
                if (this.BlksListView.SortColumn == -1)
                {
                    this.BlksListView.SortColumn = BLOCKNAME_COLUMN_INDEX;
                    this.BlksListView.Sort();
                }
            }
            finally
            {
                this.BlksListView.EndUpdate();
                m_InListRefresh = false;
            }
        }

        /// <summary>
        /// Rebuilds the property rows from the properties of the checked, non-excluded block types.
        /// RefreshPropertyList does nothing while bDisablePropUpdate is set.
        /// </summary>
        private void RefreshPropertyList()
        {
            if (bDisablePropUpdate)
            {
                return;
            }

            m_InListRefresh = true;
            try
            {
                List<Autodesk.AutoCAD.DataExtraction.IDxPropertyDescriptor> CheckedPropList = new List<Autodesk.AutoCAD.DataExtraction.IDxPropertyDescriptor>();
                foreach (ListViewItem item in BlkPropsListView.Items)
                {
                    if (item.Checked)
                    {
                        CheckedPropList.Add(item.Tag as Autodesk.AutoCAD.DataExtraction.IDxPropertyDescriptor);
                    }
                }

                this.BlkPropsListView.BeginUpdate();
                this.BlkPropsListView.Items.Clear();

                // The checked block rows are keyed by their Name, which holds the global name;
                // this ties each discovered type to its row.
                ListView.CheckedListViewItemCollection checkedItems = BlksListView.CheckedItems;
                bool ExcludeBlksInUse = ExcludeBlksCheckBox.Checked;
                bool ExcludeGeneralProps = ExcludeGeneralBlkPropsCheckBox.Checked;

                Autodesk.AutoCAD.DataExtraction.IDxDrawingDataExtractor dde = DxSettings.DrawingDataExtractor;
                List<Autodesk.AutoCAD.DataExtraction.IDxTypeDescriptor> discoveredTypesAndProperties = dde.DiscoveredTypesAndProperties;
                if (discoveredTypesAndProperties == null)
                {
                    return;
                }

                foreach (Autodesk.AutoCAD.DataExtraction.IDxTypeDescriptor typeDescriptor in discoveredTypesAndProperties)
                {
                    if (typeDescriptor.Type == typeof(Autodesk.AutoCAD.DatabaseServices.BlockReference))
                    {
                        bool IsPlainBlk = true;
                        foreach (Autodesk.AutoCAD.DataExtraction.IDxPropertyDescriptor propDesc in typeDescriptor.Properties)
                        {
                            if (propDesc.PropertyDescriptor is Autodesk.AutoCAD.DataExtraction.BlockAttributePropertyDescriptor ||
                                propDesc.PropertyDescriptor is Autodesk.AutoCAD.DataExtraction.DynamicBlockPropertyDescriptor)
                            {
                                IsPlainBlk = false;
                                break;
                            }
                        }

                        // Uses the same plain-block test as RefreshObjectList, so a hidden block
                        // contributes no properties even if its row was checked before it was
                        // hidden.
                        if ((ExcludeBlksInUse && IsPlainBlk))
                        {
                            continue;
                        }

                        if (!checkedItems.ContainsKey(typeDescriptor.GlobalName))
                        {
                            continue;
                        }

                        foreach (Autodesk.AutoCAD.DataExtraction.IDxPropertyDescriptor propDesc in typeDescriptor.Properties)
                        {
                            if (IsValidProperty(propDesc))
                            {
                                // With general properties excluded, only attribute properties,
                                // dynamic-block properties and AcDxObjectTypeName remain.
                                if (ExcludeGeneralProps &&
                                    !(propDesc.PropertyDescriptor is Autodesk.AutoCAD.DataExtraction.BlockAttributePropertyDescriptor ||
                                        propDesc.PropertyDescriptor is Autodesk.AutoCAD.DataExtraction.DynamicBlockPropertyDescriptor ||
                                        propDesc.GlobalName == "AcDxObjectTypeName"))
                                {
                                    continue;
                                }

                                ListViewItem oItem = new ListViewItem(propDesc.DisplayName);
                                oItem.Name = propDesc.GlobalName;

                                if (bScanning && bDxSettingsSaved)
                                {
                                    oItem.Checked = DxSettings.WizardSettings.SelectedPropertyNames.Contains(propDesc.GlobalName);
                                }
                                else if (bScanning)
                                {
                                    oItem.Checked = true;
                                }
                                else
                                {
                                    // Restored by global name, as the row merges the blocks'
                                    // descriptors of that name.
                                    oItem.Checked = CheckedPropList.Exists(p => p.GlobalName == propDesc.GlobalName);
                                }
                                // A property name shared by several blocks gets a single row,
                                // whose Tag is the first block's descriptor. For example, two
                                // blocks that both have Layer produce one Layer row.
                                if (!BlkPropsListView.Items.ContainsKey(propDesc.GlobalName))
                                {
                                    oItem.Tag = propDesc;
                                    this.BlkPropsListView.Items.Add(oItem);
                                }
                            }
                        }
                    }
                }

                if (this.BlkPropsListView.Sorting == SortOrder.None)
                {
                    this.BlkPropsListView.Sorting = SortOrder.Ascending;
                }
                // As with the block list, the sort is applied only while no sort column is set.
                if (this.BlkPropsListView.SortColumn == -1)
                {
                    this.BlkPropsListView.SortColumn = ATTNAME_COLUMN_INDEX;
                    this.BlkPropsListView.Sort();
                }
            }
            finally
            {
                this.BlkPropsListView.EndUpdate();
                m_InListRefresh = false;
            }
        }

        /// <summary>
        /// Accepts attribute and dynamic-block properties of any name. Any other property passes
        /// only when its global name is in validGeneralProp or is AcDxObjectTypeName.
        /// </summary>
        private bool IsValidProperty(Autodesk.AutoCAD.DataExtraction.IDxPropertyDescriptor prop)
        {
            if (prop.PropertyDescriptor is Autodesk.AutoCAD.DataExtraction.BlockAttributePropertyDescriptor)
            {
                return true;
            }
            if (prop.PropertyDescriptor is Autodesk.AutoCAD.DataExtraction.DynamicBlockPropertyDescriptor)
            {
                return true;
            }
            if (this.validGeneralProp.Contains(prop.GlobalName) || prop.GlobalName == "AcDxObjectTypeName")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when block rows are shown and at least one is checked. It is also true when no
        /// blocks are listed in editing mode. For example, opening a saved template without
        /// scanning leaves Save enabled.
        /// </summary>
        private bool IsAnyBlockSelected()
        {
            return ((!NoBlksMsg.Visible && BlksListView.CheckedItems.Count > 0) || (NoBlksMsg.Visible && bEditBlkFile));
        }

        /// <summary>
        /// True only when property rows are shown and at least one of them is checked.
        /// </summary>
        private bool IsAnyPropertySelected()
        {
            return (!NoBlkPropsMsg.Visible && BlkPropsListView.CheckedItems.Count > 0);
        }

        private void SetCurrentReport()
        {
        }

        /// <summary>
        /// An empty path gives the localized unnamed name. Otherwise it gives the file name part,
        /// for example blocks.dxe for a full path ending in blocks.dxe.
        /// </summary>
        private string GetBlkFileName(string blkFilePath)
        {
            string strWndTitle;
            strWndTitle = LocalResources.GetString("UnnamedBlkFileName");
            if (blkFilePath.Length > 0)
            {
                FileInfo fi = new FileInfo(blkFilePath);
                strWndTitle = fi.Name;
            }
            return strWndTitle;
        }

        #endregion

        /// <summary>
        /// Returns the template path after the dialog closes: the path passed in, or the one picked
        /// in the save prompt.
        /// </summary>
        public string GetBlkFilePath()
        {
            return sBlkFile;
        }
    }
}
