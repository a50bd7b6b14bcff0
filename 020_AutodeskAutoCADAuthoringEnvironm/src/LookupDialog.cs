/*
 * Edits the lookup table of one block lookup action in a modal form with an input grid and an
 * output grid. The constructor reads the action's name, loads a LookupTable and binds it to both
 * grids, which are made buddies of each other. On load, the window rectangle, input grid width and
 * column widths are restored from the registry. Closing with OK validates the table, saves the
 * combined column order and the row order through it, and only then writes the layout back. The
 * audit button runs the same validation without closing, and F1 on any wired control opens context
 * help.
 */
#pragma warning disable 1591

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal.DatabaseServices;
using Autodesk.AutoCAD.Internal.Windows;
using Autodesk.AutoCAD.Internal.Forms;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Internal.Utility;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Windows;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
	/// <summary>
	/// Dialog for editing a block lookup table.
	/// </summary>
	internal class LookupDialog : System.Windows.Forms.Form
	{
		#region Controls

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Shows the table's input columns; the output grid beside it shows the output columns of
        /// the same LookupTable.
        /// </summary>
        private LookupGrid InputGrid;
        private LookupGrid OutputGrid;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button HelpBtn;
        private System.Windows.Forms.Label ActionNameLabel;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Panel GridPanel;
        private System.Windows.Forms.Splitter GridSplitter;
        private System.Windows.Forms.Button AddPropertyBtn;
        private System.Windows.Forms.TextBox ActionNameText;


		#endregion  // Controls

		/// <summary>
		/// LookupTable object for interacting with geometry in the drawing
		/// </summary>
		private LookupTable mLookupTable;

		//--------------------------------------------------------------
        private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Button AuditBtn;
		private Autodesk.AutoCAD.Internal.Forms.HelpProvider mHelpProvider;
		private System.Drawing.Size mLastGridPanelSize;

		/// <summary>
		/// Help identifiers for the dialog controls
		/// </summary>
		private static string HIDC_LOOKUPDIALOG_ACTIONNAME = "HIDC_LOOKUPDIALOG_ACTIONNAME";
		private static string HIDC_LOOKUPDIALOG_ADDPROPERTY = "HIDC_LOOKUPDIALOG_ADDPROPERTY";
		private static string HIDC_LOOKUPDIALOG_AUDIT = "HIDC_LOOKUPDIALOG_AUDIT";
		private static string HIDC_LOOKUPDIALOG_INPUTGRID = "HIDC_LOOKUPDIALOG_INPUTGRID";
		private static string HIDC_LOOKUPDIALOG_OUTPUTGRID = "HIDC_LOOKUPDIALOG_OUTPUTGRID";
		private static string HIDOK = "HIDOK";
		private static string HIDCANCEL = "HIDCANCEL";
		private static string HIDHELP = "HIDHELP";
		
        /// <summary>
        /// Value names stored under the dialog's registry key, shared by SaveSettings and
        /// RestoreSettings so both read and write the same names.
        /// </summary>
        internal class RegistryKeys
        {
            public static string Dialogs = "Dialogs";
            public static string DialogRectangle = "DialogRectangle";
            public static string InputGridWidth = "InputGridWidth";
            public static string InputGridColumnWidths = "InputGridColumnWidths";
            public static string OutputGridColumnWidths = "OutputGridColumnWidths";
        }

		/// <summary>
		/// Registry key under which to save the dialog location and size
		/// </summary>
		private const string msRegistryKeyName = "LookupDialog";

		/// <summary>
		/// Takes the id of the lookup action whose table is edited; the id's own database supplies
		/// the transaction, so no document lookup is needed.
		/// </summary>
		public LookupDialog(ObjectId lookupActionId)
		{
			mLastGridPanelSize = System.Drawing.Size.Empty;
			
			//
			// Required for Win Form Designer support
			//
			InitializeComponent();

			// Each control gets its own help id, so context help can open the topic for that
			// control.
			mHelpProvider = new Autodesk.AutoCAD.Internal.Forms.HelpProvider();
			mHelpProvider.HelpTopic = "PropertyLookupTableDialog";
			
			mHelpProvider.Add(ActionNameText, HIDC_LOOKUPDIALOG_ACTIONNAME);
			mHelpProvider.Add(AddPropertyBtn, HIDC_LOOKUPDIALOG_ADDPROPERTY);
			mHelpProvider.Add(AuditBtn, HIDC_LOOKUPDIALOG_AUDIT);
			
			mHelpProvider.Add(InputGrid, HIDC_LOOKUPDIALOG_INPUTGRID);
			mHelpProvider.Add(OutputGrid, HIDC_LOOKUPDIALOG_OUTPUTGRID);
			mHelpProvider.Add(OkBtn, HIDOK);
			mHelpProvider.Add(CancelBtn, HIDCANCEL);
			mHelpProvider.Add(HelpBtn, HIDHELP);
			
			BlockLookupAction lookupAction;
			// The action is opened read-only just to copy its name into the read-only text box;
			// nothing is modified, and the commit only ends the transaction.
			using (Transaction trans = lookupActionId.Database.TransactionManager.StartTransaction())
			{
				lookupAction = (BlockLookupAction)(trans.GetObject(lookupActionId, OpenMode.ForRead));
				ActionNameText.Text = lookupAction.Name;
				
				trans.Commit();
			}
			
			// Each grid is told of the other and of its role before the table is attached, so both
			// are set up when they receive the data.
			InputGrid.BuddyGrid = OutputGrid;
			OutputGrid.BuddyGrid = InputGrid;
			InputGrid.Output = false;
			OutputGrid.Output = true;

			// The table is loaded once here, and the same instance is shared by both grids and by
			// later validation and save.
			mLookupTable = new LookupTable(lookupActionId);
			mLookupTable.Load();
			InputGrid.LookupTable = mLookupTable;
			OutputGrid.LookupTable = mLookupTable;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Save dialog size and position in the registry
		/// </summary>
		private void SaveSettings()
		{
			try
			{
				// Create/Open the key for the dialog
				string key = Util.GetProfileKey();
				// The path is the profile key followed by "\Dialogs\LookupDialog", the same path
				// RestoreSettings opens.
				key = key + "\\";
				key = key + RegistryKeys.Dialogs;
				key = key + "\\";
				key = key +  msRegistryKeyName;

				Autodesk.AutoCAD.Runtime.RegistryKey currentUser = Autodesk.AutoCAD.Runtime.Registry.CurrentUser;
				// CreateSubKey opens the key or creates it on first save, while RestoreSettings
				// only opens it.
				Autodesk.AutoCAD.Runtime.RegistryKey dlgKey = currentUser.CreateSubKey(key);

                string sRectangle;
                // Stored as "left,top,width,height", e.g. "100,80,640,480"; RestoreSettings splits
                // on commas and uses the value only when there are exactly four parts.
                sRectangle = DesktopBounds.Left + "," +
                             DesktopBounds.Top + "," +
                             DesktopBounds.Width + "," +
                             DesktopBounds.Height;
                dlgKey.SetValue(RegistryKeys.DialogRectangle, sRectangle);

                dlgKey.SetValue(RegistryKeys.InputGridWidth, InputGrid.Width);
                dlgKey.SetValue(RegistryKeys.InputGridColumnWidths, InputGrid.GetColumnWidths());
                dlgKey.SetValue(RegistryKeys.OutputGridColumnWidths, OutputGrid.GetColumnWidths());
			}
			catch(System.Security.SecurityException)
			{
				throw;
			}
		}


		/// <summary>
		/// Set dialog size and position from registry
		/// </summary>
        private void RestoreSettings()
        {
            try
            {
                // Get the key
                string key = Util.GetProfileKey();
                key = key + "\\";
                key = key + RegistryKeys.Dialogs;
                key = key + "\\";
                key = key + msRegistryKeyName;

                Autodesk.AutoCAD.Runtime.RegistryKey currentUser = Autodesk.AutoCAD.Runtime.Registry.CurrentUser;
                Autodesk.AutoCAD.Runtime.RegistryKey dlgKey = currentUser.OpenSubKey(key);

                // No key means the dialog has never closed with OK, so the designer layout is
                // kept.
                if (dlgKey == null)
                {
                    // There is no setting, so return.
                    return;
                }

                // A missing value yields the empty default and leaves the designer bounds in
                // place.
                string sRectangle = (string)dlgKey.GetValue(RegistryKeys.DialogRectangle, "");
                if (sRectangle != null && sRectangle != "")
                {
                    string[] sTokens = sRectangle.Split(',');
                    if (sTokens.Length == 4)
                    {
                        Rectangle rect = new Rectangle(Convert.ToInt32(sTokens[0]),
                                             Convert.ToInt32(sTokens[1]),
                                             Convert.ToInt32(sTokens[2]),
                                             Convert.ToInt32(sTokens[3]));

                        DesktopBounds = rect;
                    }
                }

                // The cast assumes an int value, which is what SaveSettings writes from
                // InputGrid.Width; 0 is returned when the value is missing and is rejected below.
                int width = (int)dlgKey.GetValue(RegistryKeys.InputGridWidth, 0);

                // make sure we don't use a really messed up value
                if (width > 0 && width < (Width - .1 * Width)) // don't use a value taking up too much room
                {
                    InputGrid.Width = width;
                }

                // The string variable is reused; the column width format belongs to LookupGrid's
                // GetColumnWidths and SetColumnWidths, and an empty string leaves the grid
                // unchanged.
                sRectangle = (string)dlgKey.GetValue(RegistryKeys.InputGridColumnWidths, "");
                if (sRectangle.Length > 0)
                {
                    InputGrid.SetColumnWidths(sRectangle);
                }

                sRectangle = (string)dlgKey.GetValue(RegistryKeys.OutputGridColumnWidths, "");
                if (sRectangle.Length > 0)
                {
                    OutputGrid.SetColumnWidths(sRectangle);
                }
            }
            catch (System.Security.SecurityException)
            {
                throw;
            }
        }


		// returns true if the database is valid, false if not
		private bool Validate(bool bClosing)
		{
            ValidationError error;
            // This overload drops the error code and returns only whether to go on.
            return Validate(bClosing, out error);
		}

		// returns true if the database is valid, false if not
		private bool Validate(bool bClosing, out ValidationError error)
		{
            ArrayList aBadRows;
            // What aBadRows holds depends on the error: for null or invalid value errors, item 0
            // is the DataRow and item 1 is the LookupColumn; for duplicates, every item is a
            // DataRow.
            error = mLookupTable.Validate(out aBadRows);

            string sMessage = "";
            MessageBoxButtons buttons;

            // A missing lookup parameter is reported in a task dialog and returns false at once,
            // so when closing, the user is not offered a close-anyway choice.
            if (error == ValidationError.NoLookupParameter)
            {
                //no lookup parameter found

                TaskDialog dialog = TaskDialog.CreateFromFile(AcadTaskDialogs.Source(), AcadTaskDialogs.AcAuthEnvironLookupParameterNotDefined, null);

                //show the message
                dialog.Show(this);
                return false;
            }
            else if (error == ValidationError.NullsInInputOrOutput || error == ValidationError.InvalidValueInInput)
            {
                if (error == ValidationError.NullsInInputOrOutput)
                    sMessage = LocalResources.GetString("AuditErrorNullInInput");
                else
                    sMessage = LocalResources.GetString("AuditErrorInvalidValueInInput");
                // The column's output flag picks the grid, and the bad cell is made current and
                // focused so the user lands on it.
                LookupColumn BadColumn = (LookupColumn)aBadRows[1];

                LookupGrid grid;

                if (BadColumn.LookupColumnDescriptor.IsOutputColumn)
                    grid = (LookupGrid)OutputGrid;
                else
                    grid = (LookupGrid)InputGrid;

                grid.SetCurrentCell((DataRow)aBadRows[0], BadColumn);
                grid.Focus();
            }
            else if (error == ValidationError.DuplicateRowsInInput)
            {
                sMessage = LocalResources.GetString("AuditErrorDuplicateRowsInInput");

                // Every duplicate row is selected in the input grid.
                InputGrid.SelectRows((DataRow[])aBadRows.ToArray(typeof(DataRow)));
                InputGrid.Focus();
            }


            // When closing, the warning adds a question and offers Yes/No; an audit only shows OK.
            if (bClosing)
            {
                sMessage += "\n";
                sMessage += LocalResources.GetString("AuditErrorCloseDialog");
                buttons = MessageBoxButtons.YesNo;
            }
            else
            {
                buttons = MessageBoxButtons.OK;
            }

            bool bOK = true;

            // On any error, the result follows the user's answer: OK from an audit or Yes when
            // closing gives true. Button2 is the default, so pressing Enter when closing picks No
            // and keeps the dialog open.
            if (error != ValidationError.Success)
            {
                bOK = false;
                DialogResult result = MessageBox.Show(sMessage,
                                                      HostApplicationServices.Current.Product,
                                                      buttons, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.OK || result == DialogResult.Yes)
                    bOK = true;
            }

			
			return bOK;
		}

		/// <summary>
		/// Runs after the constructor and before the form is shown, so the restored bounds apply
		/// before the form first appears.
		/// </summary>
		private void LookupTableDialog_Load(object sender, System.EventArgs e)
		{
			RestoreSettings();
		}

        private void AddPropertyBtn_Click(object sender, System.EventArgs e)
        {
			AddParameterDialog dlg = new AddParameterDialog(mLookupTable);

			//Need to use the below as ShowDialog was sometimes failing with error about reentrancy, eventhough mgd and editor do not support it.
			//This may cause problems if the GUI needs to do redraw.
			//What may happen is the caption/title bar will flash if there is a WM_NCACTIVATE message waiting on the queue.
			if ( Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(dlg) != DialogResult.OK)
				return;

			// The new columns go into the table first; then both grids rebuild their columns from
			// it.
			mLookupTable.AddColumns(dlg.Columns);
			InputGrid.UpdateColumns();
			OutputGrid.UpdateColumns();
        }

        /// <summary>
        /// Validate returns true after an acknowledged error, so success is judged from the error
        /// code; failures were already shown inside Validate.
        /// </summary>
        private void AuditBtn_Click(object sender, System.EventArgs e)
        {
            ValidationError error;
            Validate(false, out error);
            if (error == ValidationError.Success)
            {
                TaskDialog dialog = TaskDialog.CreateFromFile(AcadTaskDialogs.Source(), AcadTaskDialogs.AcAuthEnvironNoErrorsFound, null);

                //show the message
                dialog.Show(this);
            }
        }

		private void HelpBtn_Click(object sender, System.EventArgs e)
		{
			mHelpProvider.InvokeHelp();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LookupDialog));
			this.OkBtn = new System.Windows.Forms.Button();
			this.GridPanel = new System.Windows.Forms.Panel();
			this.OutputGrid = new LookupGrid();
			this.GridSplitter = new System.Windows.Forms.Splitter();
			this.InputGrid = new LookupGrid();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.HelpBtn = new System.Windows.Forms.Button();
			this.AddPropertyBtn = new System.Windows.Forms.Button();
			this.ActionNameText = new System.Windows.Forms.TextBox();
			this.ActionNameLabel = new System.Windows.Forms.Label();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.AuditBtn = new System.Windows.Forms.Button();
			this.GridPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.OutputGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InputGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// okBtn
			// 
			this.OkBtn.AccessibleDescription = resources.GetString("OkBtn.AccessibleDescription");
			this.OkBtn.AccessibleName = resources.GetString("OkBtn.AccessibleName");
			this.OkBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("OkBtn.Anchor")));
			this.OkBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OkBtn.BackgroundImage")));
			this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("OkBtn.Dock")));
			this.OkBtn.Enabled = ((bool)(resources.GetObject("OkBtn.Enabled")));
			this.OkBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("OkBtn.FlatStyle")));
			this.OkBtn.Font = ((System.Drawing.Font)(resources.GetObject("OkBtn.Font")));
			this.OkBtn.Image = ((System.Drawing.Image)(resources.GetObject("OkBtn.Image")));
			this.OkBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("OkBtn.ImageAlign")));
			this.OkBtn.ImageIndex = ((int)(resources.GetObject("OkBtn.ImageIndex")));
			this.OkBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("OkBtn.ImeMode")));
			this.OkBtn.Location = ((System.Drawing.Point)(resources.GetObject("OkBtn.Location")));
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("OkBtn.RightToLeft")));
			this.OkBtn.Size = ((System.Drawing.Size)(resources.GetObject("OkBtn.Size")));
			this.OkBtn.TabIndex = ((int)(resources.GetObject("OkBtn.TabIndex")));
			this.OkBtn.Text = resources.GetString("OkBtn.Text");
			this.OkBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("OkBtn.TextAlign")));
			this.OkBtn.Visible = ((bool)(resources.GetObject("OkBtn.Visible")));
			this.OkBtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownForHelp);
			// 
			// gridPanel
			// 
			this.GridPanel.AccessibleDescription = resources.GetString("GridPanel.AccessibleDescription");
			this.GridPanel.AccessibleName = resources.GetString("GridPanel.AccessibleName");
			this.GridPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GridPanel.Anchor")));
			this.GridPanel.AutoScroll = ((bool)(resources.GetObject("GridPanel.AutoScroll")));
			this.GridPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("GridPanel.AutoScrollMargin")));
			this.GridPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("GridPanel.AutoScrollMinSize")));
			this.GridPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GridPanel.BackgroundImage")));
			this.GridPanel.Controls.Add(this.InputGrid);
			this.GridPanel.Controls.Add(this.GridSplitter);
			this.GridPanel.Controls.Add(this.OutputGrid);
			this.GridPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GridPanel.Dock")));
			this.GridPanel.Enabled = ((bool)(resources.GetObject("GridPanel.Enabled")));
			this.GridPanel.Font = ((System.Drawing.Font)(resources.GetObject("GridPanel.Font")));
			this.GridPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GridPanel.ImeMode")));
			this.GridPanel.Location = ((System.Drawing.Point)(resources.GetObject("GridPanel.Location")));
			this.GridPanel.Name = "GridPanel";
			this.GridPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GridPanel.RightToLeft")));
			this.GridPanel.Size = ((System.Drawing.Size)(resources.GetObject("GridPanel.Size")));
			this.GridPanel.TabIndex = ((int)(resources.GetObject("GridPanel.TabIndex")));
			this.GridPanel.Text = resources.GetString("GridPanel.Text");
			this.GridPanel.Visible = ((bool)(resources.GetObject("GridPanel.Visible")));
			// 
			// OutputGrid
			// 
			this.OutputGrid.AccessibleDescription = resources.GetString("OutputGrid.AccessibleDescription");
			this.OutputGrid.AccessibleName = resources.GetString("OutputGrid.AccessibleName");
			this.OutputGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("OutputGrid.Anchor")));
			this.OutputGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.OutputGrid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OutputGrid.BackgroundImage")));
			this.OutputGrid.BuddyGrid = null;
			this.OutputGrid.CaptionBackColor = System.Drawing.SystemColors.Control;
			this.OutputGrid.CaptionFont = ((System.Drawing.Font)(resources.GetObject("OutputGrid.CaptionFont")));
			this.OutputGrid.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this.OutputGrid.CaptionText = resources.GetString("OutputGrid.CaptionText");
			this.OutputGrid.DataMember = "";
			this.OutputGrid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("OutputGrid.Dock")));
			this.OutputGrid.Enabled = ((bool)(resources.GetObject("OutputGrid.Enabled")));
			this.OutputGrid.Font = ((System.Drawing.Font)(resources.GetObject("OutputGrid.Font")));
			this.OutputGrid.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OutputGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.OutputGrid.HorizScrollBarVisible = false;
			this.OutputGrid.IgnoreLayout = false;
			this.OutputGrid.IgnoreScroll = false;
			this.OutputGrid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("OutputGrid.ImeMode")));
			this.OutputGrid.Location = ((System.Drawing.Point)(resources.GetObject("OutputGrid.Location")));
			this.OutputGrid.LookupTable = null;
			this.OutputGrid.Name = "OutputGrid";
			this.OutputGrid.Output = false;
			this.OutputGrid.PreferredColumnWidth = 100;
			this.OutputGrid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("OutputGrid.RightToLeft")));
			this.OutputGrid.RowHeadersVisible = false;
			this.OutputGrid.Size = ((System.Drawing.Size)(resources.GetObject("OutputGrid.Size")));
			this.OutputGrid.TabIndex = ((int)(resources.GetObject("OutputGrid.TabIndex")));
			this.OutputGrid.Visible = ((bool)(resources.GetObject("OutputGrid.Visible")));
			this.OutputGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownForHelp);
			// 
			// GridSplitter
			// 
			this.GridSplitter.AccessibleDescription = resources.GetString("GridSplitter.AccessibleDescription");
			this.GridSplitter.AccessibleName = resources.GetString("GridSplitter.AccessibleName");
			this.GridSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GridSplitter.Anchor")));
			this.GridSplitter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GridSplitter.BackgroundImage")));
			this.GridSplitter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GridSplitter.Dock")));
			this.GridSplitter.Enabled = ((bool)(resources.GetObject("GridSplitter.Enabled")));
			this.GridSplitter.Font = ((System.Drawing.Font)(resources.GetObject("GridSplitter.Font")));
			this.GridSplitter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GridSplitter.ImeMode")));
			this.GridSplitter.Location = ((System.Drawing.Point)(resources.GetObject("GridSplitter.Location")));
			this.GridSplitter.MinExtra = ((int)(resources.GetObject("GridSplitter.MinExtra")));
			this.GridSplitter.MinSize = ((int)(resources.GetObject("GridSplitter.MinSize")));
			this.GridSplitter.Name = "GridSplitter";
			this.GridSplitter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GridSplitter.RightToLeft")));
			this.GridSplitter.Size = ((System.Drawing.Size)(resources.GetObject("GridSplitter.Size")));
			this.GridSplitter.TabIndex = ((int)(resources.GetObject("GridSplitter.TabIndex")));
			this.GridSplitter.TabStop = false;
			this.GridSplitter.Visible = ((bool)(resources.GetObject("GridSplitter.Visible")));
			// 
			// InputGrid
			// 
			this.InputGrid.AccessibleDescription = resources.GetString("InputGrid.AccessibleDescription");
			this.InputGrid.AccessibleName = resources.GetString("InputGrid.AccessibleName");
			this.InputGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InputGrid.Anchor")));
			this.InputGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.InputGrid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("InputGrid.BackgroundImage")));
			this.InputGrid.BuddyGrid = null;
			this.InputGrid.CaptionBackColor = System.Drawing.SystemColors.Control;
			this.InputGrid.CaptionFont = ((System.Drawing.Font)(resources.GetObject("InputGrid.CaptionFont")));
			this.InputGrid.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this.InputGrid.CaptionText = resources.GetString("InputGrid.CaptionText");
			this.InputGrid.DataMember = "";
			this.InputGrid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InputGrid.Dock")));
			this.InputGrid.Enabled = ((bool)(resources.GetObject("InputGrid.Enabled")));
			this.InputGrid.Font = ((System.Drawing.Font)(resources.GetObject("InputGrid.Font")));
			this.InputGrid.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.InputGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.InputGrid.HorizScrollBarVisible = false;
			this.InputGrid.IgnoreLayout = false;
			this.InputGrid.IgnoreScroll = false;
			this.InputGrid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InputGrid.ImeMode")));
			this.InputGrid.Location = ((System.Drawing.Point)(resources.GetObject("InputGrid.Location")));
			this.InputGrid.LookupTable = null;
			this.InputGrid.Name = "InputGrid";
			this.InputGrid.Output = false;
			this.InputGrid.PreferredColumnWidth = 100;
			this.InputGrid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InputGrid.RightToLeft")));
			this.InputGrid.Size = ((System.Drawing.Size)(resources.GetObject("InputGrid.Size")));
			this.InputGrid.TabIndex = ((int)(resources.GetObject("InputGrid.TabIndex")));
			this.InputGrid.Visible = ((bool)(resources.GetObject("InputGrid.Visible")));
			this.InputGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownForHelp);
			// 
			// CancelBtn
			// 
			this.CancelBtn.AccessibleDescription = resources.GetString("CancelBtn.AccessibleDescription");
			this.CancelBtn.AccessibleName = resources.GetString("CancelBtn.AccessibleName");
			this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CancelBtn.Anchor")));
			this.CancelBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CancelBtn.BackgroundImage")));
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CancelBtn.Dock")));
			this.CancelBtn.Enabled = ((bool)(resources.GetObject("CancelBtn.Enabled")));
			this.CancelBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CancelBtn.FlatStyle")));
			this.CancelBtn.Font = ((System.Drawing.Font)(resources.GetObject("CancelBtn.Font")));
			this.CancelBtn.Image = ((System.Drawing.Image)(resources.GetObject("CancelBtn.Image")));
			this.CancelBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CancelBtn.ImageAlign")));
			this.CancelBtn.ImageIndex = ((int)(resources.GetObject("CancelBtn.ImageIndex")));
			this.CancelBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CancelBtn.ImeMode")));
			this.CancelBtn.Location = ((System.Drawing.Point)(resources.GetObject("CancelBtn.Location")));
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CancelBtn.RightToLeft")));
			this.CancelBtn.Size = ((System.Drawing.Size)(resources.GetObject("CancelBtn.Size")));
			this.CancelBtn.TabIndex = ((int)(resources.GetObject("CancelBtn.TabIndex")));
			this.CancelBtn.Text = resources.GetString("CancelBtn.Text");
			this.CancelBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CancelBtn.TextAlign")));
			this.CancelBtn.Visible = ((bool)(resources.GetObject("CancelBtn.Visible")));
			this.CancelBtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownForHelp);
			// 
			// HelpBtn
			// 
			this.HelpBtn.AccessibleDescription = resources.GetString("HelpBtn.AccessibleDescription");
			this.HelpBtn.AccessibleName = resources.GetString("HelpBtn.AccessibleName");
			this.HelpBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("HelpBtn.Anchor")));
			this.HelpBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HelpBtn.BackgroundImage")));
			this.HelpBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("HelpBtn.Dock")));
			this.HelpBtn.Enabled = ((bool)(resources.GetObject("HelpBtn.Enabled")));
			this.HelpBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("HelpBtn.FlatStyle")));
			this.HelpBtn.Font = ((System.Drawing.Font)(resources.GetObject("HelpBtn.Font")));
			this.HelpBtn.Image = ((System.Drawing.Image)(resources.GetObject("HelpBtn.Image")));
			this.HelpBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HelpBtn.ImageAlign")));
			this.HelpBtn.ImageIndex = ((int)(resources.GetObject("HelpBtn.ImageIndex")));
			this.HelpBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("HelpBtn.ImeMode")));
			this.HelpBtn.Location = ((System.Drawing.Point)(resources.GetObject("HelpBtn.Location")));
			this.HelpBtn.Name = "HelpBtn";
			this.HelpBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("HelpBtn.RightToLeft")));
			this.HelpBtn.Size = ((System.Drawing.Size)(resources.GetObject("HelpBtn.Size")));
			this.HelpBtn.TabIndex = ((int)(resources.GetObject("HelpBtn.TabIndex")));
			this.HelpBtn.Text = resources.GetString("HelpBtn.Text");
			this.HelpBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HelpBtn.TextAlign")));
			this.HelpBtn.Visible = ((bool)(resources.GetObject("HelpBtn.Visible")));
			this.HelpBtn.Click += new System.EventHandler(this.HelpBtn_Click);
			this.HelpBtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownForHelp);
			// 
			// AddPropertyBtn
			// 
			this.AddPropertyBtn.AccessibleDescription = resources.GetString("AddPropertyBtn.AccessibleDescription");
			this.AddPropertyBtn.AccessibleName = resources.GetString("AddPropertyBtn.AccessibleName");
			this.AddPropertyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AddPropertyBtn.Anchor")));
			this.AddPropertyBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AddPropertyBtn.BackgroundImage")));
			this.AddPropertyBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AddPropertyBtn.Dock")));
			this.AddPropertyBtn.Enabled = ((bool)(resources.GetObject("AddPropertyBtn.Enabled")));
			this.AddPropertyBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AddPropertyBtn.FlatStyle")));
			this.AddPropertyBtn.Font = ((System.Drawing.Font)(resources.GetObject("AddPropertyBtn.Font")));
			this.AddPropertyBtn.Image = ((System.Drawing.Image)(resources.GetObject("AddPropertyBtn.Image")));
			this.AddPropertyBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddPropertyBtn.ImageAlign")));
			this.AddPropertyBtn.ImageIndex = ((int)(resources.GetObject("AddPropertyBtn.ImageIndex")));
			this.AddPropertyBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AddPropertyBtn.ImeMode")));
			this.AddPropertyBtn.Location = ((System.Drawing.Point)(resources.GetObject("AddPropertyBtn.Location")));
			this.AddPropertyBtn.Name = "AddPropertyBtn";
			this.AddPropertyBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AddPropertyBtn.RightToLeft")));
			this.AddPropertyBtn.Size = ((System.Drawing.Size)(resources.GetObject("AddPropertyBtn.Size")));
			this.AddPropertyBtn.TabIndex = ((int)(resources.GetObject("AddPropertyBtn.TabIndex")));
			this.AddPropertyBtn.Text = resources.GetString("AddPropertyBtn.Text");
			this.AddPropertyBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddPropertyBtn.TextAlign")));
			this.AddPropertyBtn.Visible = ((bool)(resources.GetObject("AddPropertyBtn.Visible")));
			this.AddPropertyBtn.Click += new System.EventHandler(this.AddPropertyBtn_Click);
			this.AddPropertyBtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownForHelp);
			// 
			// ActionNameText
			// 
			this.ActionNameText.AccessibleDescription = resources.GetString("ActionNameText.AccessibleDescription");
			this.ActionNameText.AccessibleName = resources.GetString("ActionNameText.AccessibleName");
			this.ActionNameText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ActionNameText.Anchor")));
			this.ActionNameText.AutoSize = ((bool)(resources.GetObject("ActionNameText.AutoSize")));
			this.ActionNameText.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionNameText.BackgroundImage")));
			this.ActionNameText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ActionNameText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ActionNameText.Dock")));
			this.ActionNameText.Enabled = ((bool)(resources.GetObject("ActionNameText.Enabled")));
			this.ActionNameText.Font = ((System.Drawing.Font)(resources.GetObject("ActionNameText.Font")));
			this.ActionNameText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ActionNameText.ImeMode")));
			this.ActionNameText.Location = ((System.Drawing.Point)(resources.GetObject("ActionNameText.Location")));
			this.ActionNameText.MaxLength = ((int)(resources.GetObject("ActionNameText.MaxLength")));
			this.ActionNameText.Multiline = ((bool)(resources.GetObject("ActionNameText.Multiline")));
			this.ActionNameText.Name = "ActionNameText";
			this.ActionNameText.PasswordChar = ((char)(resources.GetObject("ActionNameText.PasswordChar")));
			this.ActionNameText.ReadOnly = true;
			this.ActionNameText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ActionNameText.RightToLeft")));
			this.ActionNameText.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("ActionNameText.ScrollBars")));
			this.ActionNameText.Size = ((System.Drawing.Size)(resources.GetObject("ActionNameText.Size")));
			this.ActionNameText.TabIndex = ((int)(resources.GetObject("ActionNameText.TabIndex")));
			this.ActionNameText.TabStop = false;
			this.ActionNameText.Text = resources.GetString("ActionNameText.Text");
			this.ActionNameText.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("ActionNameText.TextAlign")));
			this.ActionNameText.Visible = ((bool)(resources.GetObject("ActionNameText.Visible")));
			this.ActionNameText.WordWrap = ((bool)(resources.GetObject("ActionNameText.WordWrap")));
			this.ActionNameText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownForHelp);
			// 
			// ActionNameLabel
			// 
			this.ActionNameLabel.AccessibleDescription = resources.GetString("ActionNameLabel.AccessibleDescription");
			this.ActionNameLabel.AccessibleName = resources.GetString("ActionNameLabel.AccessibleName");
			this.ActionNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ActionNameLabel.Anchor")));
			this.ActionNameLabel.AutoSize = ((bool)(resources.GetObject("ActionNameLabel.AutoSize")));
			this.ActionNameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ActionNameLabel.Dock")));
			this.ActionNameLabel.Enabled = ((bool)(resources.GetObject("ActionNameLabel.Enabled")));
			this.ActionNameLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ActionNameLabel.Font = ((System.Drawing.Font)(resources.GetObject("ActionNameLabel.Font")));
			this.ActionNameLabel.Image = ((System.Drawing.Image)(resources.GetObject("ActionNameLabel.Image")));
			this.ActionNameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ActionNameLabel.ImageAlign")));
			this.ActionNameLabel.ImageIndex = ((int)(resources.GetObject("ActionNameLabel.ImageIndex")));
			this.ActionNameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ActionNameLabel.ImeMode")));
			this.ActionNameLabel.Location = ((System.Drawing.Point)(resources.GetObject("ActionNameLabel.Location")));
			this.ActionNameLabel.Name = "ActionNameLabel";
			this.ActionNameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ActionNameLabel.RightToLeft")));
			this.ActionNameLabel.Size = ((System.Drawing.Size)(resources.GetObject("ActionNameLabel.Size")));
			this.ActionNameLabel.TabIndex = ((int)(resources.GetObject("ActionNameLabel.TabIndex")));
			this.ActionNameLabel.Text = resources.GetString("ActionNameLabel.Text");
			this.ActionNameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ActionNameLabel.TextAlign")));
			this.ActionNameLabel.Visible = ((bool)(resources.GetObject("ActionNameLabel.Visible")));
			// 
			// splitter1
			// 
			this.splitter1.AccessibleDescription = resources.GetString("splitter1.AccessibleDescription");
			this.splitter1.AccessibleName = resources.GetString("splitter1.AccessibleName");
			this.splitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter1.Anchor")));
			this.splitter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter1.BackgroundImage")));
			this.splitter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter1.Dock")));
			this.splitter1.Enabled = ((bool)(resources.GetObject("splitter1.Enabled")));
			this.splitter1.Font = ((System.Drawing.Font)(resources.GetObject("splitter1.Font")));
			this.splitter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter1.ImeMode")));
			this.splitter1.Location = ((System.Drawing.Point)(resources.GetObject("splitter1.Location")));
			this.splitter1.MinExtra = ((int)(resources.GetObject("splitter1.MinExtra")));
			this.splitter1.MinSize = ((int)(resources.GetObject("splitter1.MinSize")));
			this.splitter1.Name = "splitter1";
			this.splitter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter1.RightToLeft")));
			this.splitter1.Size = ((System.Drawing.Size)(resources.GetObject("splitter1.Size")));
			this.splitter1.TabIndex = ((int)(resources.GetObject("splitter1.TabIndex")));
			this.splitter1.TabStop = false;
			this.splitter1.Visible = ((bool)(resources.GetObject("splitter1.Visible")));
			// 
			// AuditBtn
			// 
			this.AuditBtn.AccessibleDescription = resources.GetString("AuditBtn.AccessibleDescription");
			this.AuditBtn.AccessibleName = resources.GetString("AuditBtn.AccessibleName");
			this.AuditBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AuditBtn.Anchor")));
			this.AuditBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AuditBtn.BackgroundImage")));
			this.AuditBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AuditBtn.Dock")));
			this.AuditBtn.Enabled = ((bool)(resources.GetObject("AuditBtn.Enabled")));
			this.AuditBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AuditBtn.FlatStyle")));
			this.AuditBtn.Font = ((System.Drawing.Font)(resources.GetObject("AuditBtn.Font")));
			this.AuditBtn.Image = ((System.Drawing.Image)(resources.GetObject("AuditBtn.Image")));
			this.AuditBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AuditBtn.ImageAlign")));
			this.AuditBtn.ImageIndex = ((int)(resources.GetObject("AuditBtn.ImageIndex")));
			this.AuditBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AuditBtn.ImeMode")));
			this.AuditBtn.Location = ((System.Drawing.Point)(resources.GetObject("AuditBtn.Location")));
			this.AuditBtn.Name = "AuditBtn";
			this.AuditBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AuditBtn.RightToLeft")));
			this.AuditBtn.Size = ((System.Drawing.Size)(resources.GetObject("AuditBtn.Size")));
			this.AuditBtn.TabIndex = ((int)(resources.GetObject("AuditBtn.TabIndex")));
			this.AuditBtn.Text = resources.GetString("AuditBtn.Text");
			this.AuditBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AuditBtn.TextAlign")));
			this.AuditBtn.Visible = ((bool)(resources.GetObject("AuditBtn.Visible")));
			this.AuditBtn.Click += new System.EventHandler(this.AuditBtn_Click);
			this.AuditBtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownForHelp);
			// 
			// LookupDialog
			// 
			this.AcceptButton = this.OkBtn;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.CancelBtn;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.OkBtn);
			this.Controls.Add(this.GridPanel);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.HelpBtn);
			this.Controls.Add(this.AddPropertyBtn);
			this.Controls.Add(this.ActionNameText);
			this.Controls.Add(this.ActionNameLabel);
			this.Controls.Add(this.AuditBtn);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "LookupDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownForHelp);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.LookupDialog_Closing);
			this.Load += new System.EventHandler(LookupTableDialog_Load);
			this.GridPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.OutputGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InputGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Only an OK close validates and saves; Cancel or the close box closes without writing the
        /// table or the layout.
        /// </summary>
        private void LookupDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // A No answer or a missing lookup parameter cancels the close and keeps the edits
                // open.
                if (!Validate(true)) // true = closing
				{
					e.Cancel = true;
					return;
				}
                // Input columns come first, then output columns, in the order the user arranged
                // them; the row order is taken from the input grid.
                ArrayList InputColumns = InputGrid.GetColumnOrder();
                ArrayList OutputColumns = OutputGrid.GetColumnOrder();
                InputColumns.AddRange(OutputColumns); // combine the list

                ArrayList Rows = InputGrid.GetRowOrder();

                // A failed save keeps the dialog open, and the layout is not saved either.
                if (!mLookupTable.Save(Rows, InputColumns))
                {
                    e.Cancel = true;
                    return;
                }

                // The layout is written only after the table saved successfully.
                SaveSettings();
            }
        }

		/// <summary>
		/// Wired to the KeyDown of the form, grids, buttons and name box; only a bare F1 opens
		/// help, and marking it handled stops further processing of the key.
		/// </summary>
		private void KeyDownForHelp(object sender, KeyEventArgs e)
		{
			// *** Key-down not KeyPress or KeyUp works on this method.
			if (e.KeyCode == Keys.F1 && e.Modifiers == Keys.None)
			{
				HelpBtn_Click(sender, e);
				e.Handled = true;
			}
		}
    }
}
