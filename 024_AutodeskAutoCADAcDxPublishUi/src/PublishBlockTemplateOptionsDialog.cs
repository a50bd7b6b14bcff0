/*
 * Shows a modal dialog that turns two block-extraction flags on or off for a DxExtractionSettings
 * object it is given: nested blocks, and blocks in external references. The constructor fills a
 * checkbox list view either from the settings' current ExtractFlags or from a default with both
 * flags set. The OK handler reads the checks back, sets or clears only those two bits, and writes
 * the flags into the same settings object, so the caller sees the change through its own
 * reference. Items are matched back to flags by their localized text, so the constructor and the
 * OK handler must use the same resource strings.
 */
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.DataExtraction;
using Autodesk.Windows.Forms;
using Autodesk.AutoCAD.Internal.Forms;

namespace Autodesk.AutoCAD.AcDxPublishUi
{
	/// <summary>
	/// By-Block template specific options.
	/// </summary>
	public class PublishBlockTemplateOptionsDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView BlkSettingsListView;
		private System.Windows.Forms.Button BlkTmplOptsOkButton;
		private System.Windows.Forms.Button BlkTmplOptsCancelButton;
		private System.Windows.Forms.Button BlkTmplOptsHelpButton;

		/// <summary>
		/// Help identifiers that the constructor registers with the help provider, one for each
		/// control.
		/// </summary>
		const string HIDC_BLK_TMPL_OPTS_GROUP		= "HIDC_BLK_TMPL_OPTS_GROUP";
		const string HIDC_BLK_TMPL_OPTS_LV			= "HIDC_BLK_TMPL_OPTS_LV";
		const string HIDC_BLK_TMPL_OPTS_OK_BTN		= "HIDC_BLK_TMPL_OPTS_OK_BTN";
		const string HIDC_BLK_TMPL_OPTS_CANCEL_BTN	= "HIDC_BLK_TMPL_OPTS_CANCEL_BTN";
		const string HIDC_BLK_TMPL_OPTS_HELP_BTN	= "HIDC_BLK_TMPL_OPTS_HELP_BTN";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private Autodesk.AutoCAD.Internal.Forms.HelpProvider mHelpProvider;
		/// <summary>
		/// This is the caller's own settings object. It stays null when the constructor gets null;
		/// then OK changes nothing and the help button does nothing.
		/// </summary>
		private DxExtractionSettings m_DxSettings;


		/// <summary>
		///  The PublishBlockTemplateOptionsDialog constructor. 
		///  The parameter 'settings' is a reference to the existing dax settings.
		///  The controls are set up here to set up the current dax settings.
		///  In the event handler for the dialog, the dax settings are automatically changed in a reference.
		/// </summary>
		public PublishBlockTemplateOptionsDialog(DxExtractionSettings dxsettings, bool bInit)
		{
			// This must run first, because the help set-up and the list view code below use the
			// controls it creates.
			InitializeComponent();
			// With null settings the list view stays empty and no help provider is created.
			if (dxsettings == null) 
				return;

			m_DxSettings = dxsettings;

			// Establish help
			mHelpProvider = new Autodesk.AutoCAD.Internal.Forms.HelpProvider();
			mHelpProvider.HelpTopic = "BLOCKTEMPLATEOPTIONSdialog";
			mHelpProvider.Add(groupBox1, HIDC_BLK_TMPL_OPTS_GROUP);
			mHelpProvider.Add(BlkSettingsListView, HIDC_BLK_TMPL_OPTS_LV);
			mHelpProvider.Add(BlkTmplOptsOkButton, HIDC_BLK_TMPL_OPTS_OK_BTN);
			mHelpProvider.Add(BlkTmplOptsCancelButton, HIDC_BLK_TMPL_OPTS_CANCEL_BTN);
			mHelpProvider.Add(BlkTmplOptsHelpButton, HIDC_BLK_TMPL_OPTS_HELP_BTN);

			//
			// Set up initial values
			//
			ExtractFlags flags = (ExtractFlags.kIncludeNestedBlocks | 
															ExtractFlags.kIncludeBlocksInXRefs);

			// When bInit is false, both items start checked whatever the current settings hold.
			// When it is true, the checks mirror the settings' ExtractFlags.
			if (bInit)
				flags = m_DxSettings.DrawingDataExtractor.Settings.ExtractFlags;

			//
			// Attach option selection to icons
			//
			BlkSettingsListView.Columns.Add("", 
				BlkSettingsListView.ClientRectangle.Width - SystemInformation.VerticalScrollBarWidth,
				HorizontalAlignment.Left);
			//
			// Include nested blocks
			//
			System.Windows.Forms.ListViewItem nestedBlocksItem = new System.Windows.Forms.ListViewItem();
			nestedBlocksItem.Text = LocalResources.GetString("IncludeNestedBlocks");
			// An item is checked only when its bit is set. For example, flags holding just
			// kIncludeNestedBlocks check this item and leave the xref item unchecked.
			nestedBlocksItem.Checked = (flags & ExtractFlags.kIncludeNestedBlocks) == ExtractFlags.kIncludeNestedBlocks;
			BlkSettingsListView.Items.Add(nestedBlocksItem);
			//
			// Include blocks nested in externally referenced drawings
			//
			System.Windows.Forms.ListViewItem xrefBlocksItem = new System.Windows.Forms.ListViewItem();
			xrefBlocksItem.Text = LocalResources.GetString("IncludeBlocksInXRefs");
			xrefBlocksItem.Checked = (flags & ExtractFlags.kIncludeBlocksInXRefs) == ExtractFlags.kIncludeBlocksInXRefs;
			BlkSettingsListView.Items.Add(xrefBlocksItem);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region ScaleControl.
		/// <summary>
		/// This overridden method ensures that Windows.Forms.Form.New methods
		/// work correctly under per-monitor-DPI-aware mode when high-DPI becomes
		/// low and vice versa.
		/// General rule -
		/// The essential body of this method should not be present in .Edit methods.
		/// The controls' sizes have to be stated exactly - in all TLMs.
		/// If not, there is no garantee of automatic scaling under per-monitor-DPI-aware mode.
		/// </summary>
		/// <param name="factor"></param>
		/// <param name="specified"></param>
		protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
		{
			base.ScaleControl( factor, specified );

			// *** This is a must for proper behaviour under per-monitor-DPI-aware mode.
			Autodesk.Windows.Forms.ContainerExtensions.OnScaleControl(this, factor);
		}
		#endregion // ScaleControl.

		

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PublishBlockTemplateOptionsDialog));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.BlkSettingsListView = new System.Windows.Forms.ListView();
			this.BlkTmplOptsOkButton = new System.Windows.Forms.Button();
			this.BlkTmplOptsCancelButton = new System.Windows.Forms.Button();
			this.BlkTmplOptsHelpButton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.BlkSettingsListView});
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// BlkSettingsListView
			// 
			this.BlkSettingsListView.AccessibleDescription = resources.GetString("BlkSettingsListView.AccessibleDescription");
			this.BlkSettingsListView.AccessibleName = resources.GetString("BlkSettingsListView.AccessibleName");
			this.BlkSettingsListView.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("BlkSettingsListView.Alignment")));
			this.BlkSettingsListView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BlkSettingsListView.Anchor")));
			this.BlkSettingsListView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BlkSettingsListView.BackgroundImage")));
			this.BlkSettingsListView.CheckBoxes = true;
			this.BlkSettingsListView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BlkSettingsListView.Dock")));
			this.BlkSettingsListView.Enabled = ((bool)(resources.GetObject("BlkSettingsListView.Enabled")));
			this.BlkSettingsListView.Font = ((System.Drawing.Font)(resources.GetObject("BlkSettingsListView.Font")));
			this.BlkSettingsListView.FullRowSelect = true;
			this.BlkSettingsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.BlkSettingsListView.HideSelection = false;
			this.BlkSettingsListView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BlkSettingsListView.ImeMode")));
			this.BlkSettingsListView.LabelWrap = ((bool)(resources.GetObject("BlkSettingsListView.LabelWrap")));
			this.BlkSettingsListView.Location = ((System.Drawing.Point)(resources.GetObject("BlkSettingsListView.Location")));
			this.BlkSettingsListView.Name = "BlkSettingsListView";
			this.BlkSettingsListView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BlkSettingsListView.RightToLeft")));
			this.BlkSettingsListView.Size = ((System.Drawing.Size)(resources.GetObject("BlkSettingsListView.Size")));
			this.BlkSettingsListView.TabIndex = ((int)(resources.GetObject("BlkSettingsListView.TabIndex")));
			this.BlkSettingsListView.Text = resources.GetString("BlkSettingsListView.Text");
			this.BlkSettingsListView.View = System.Windows.Forms.View.Details;
			this.BlkSettingsListView.Visible = ((bool)(resources.GetObject("BlkSettingsListView.Visible")));
			// 
			// BlkTmplOptsOkButton
			// 
			this.BlkTmplOptsOkButton.AccessibleDescription = resources.GetString("BlkTmplOptsOkButton.AccessibleDescription");
			this.BlkTmplOptsOkButton.AccessibleName = resources.GetString("BlkTmplOptsOkButton.AccessibleName");
			this.BlkTmplOptsOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BlkTmplOptsOkButton.Anchor")));
			this.BlkTmplOptsOkButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BlkTmplOptsOkButton.BackgroundImage")));
			this.BlkTmplOptsOkButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BlkTmplOptsOkButton.Dock")));
			this.BlkTmplOptsOkButton.Enabled = ((bool)(resources.GetObject("BlkTmplOptsOkButton.Enabled")));
			this.BlkTmplOptsOkButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BlkTmplOptsOkButton.FlatStyle")));
			this.BlkTmplOptsOkButton.Font = ((System.Drawing.Font)(resources.GetObject("BlkTmplOptsOkButton.Font")));
			this.BlkTmplOptsOkButton.Image = ((System.Drawing.Image)(resources.GetObject("BlkTmplOptsOkButton.Image")));
			this.BlkTmplOptsOkButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BlkTmplOptsOkButton.ImageAlign")));
			this.BlkTmplOptsOkButton.ImageIndex = ((int)(resources.GetObject("BlkTmplOptsOkButton.ImageIndex")));
			this.BlkTmplOptsOkButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BlkTmplOptsOkButton.ImeMode")));
			this.BlkTmplOptsOkButton.Location = ((System.Drawing.Point)(resources.GetObject("BlkTmplOptsOkButton.Location")));
			this.BlkTmplOptsOkButton.Name = "BlkTmplOptsOkButton";
			this.BlkTmplOptsOkButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BlkTmplOptsOkButton.RightToLeft")));
			this.BlkTmplOptsOkButton.Size = ((System.Drawing.Size)(resources.GetObject("BlkTmplOptsOkButton.Size")));
			this.BlkTmplOptsOkButton.TabIndex = ((int)(resources.GetObject("BlkTmplOptsOkButton.TabIndex")));
			this.BlkTmplOptsOkButton.Text = resources.GetString("BlkTmplOptsOkButton.Text");
			this.BlkTmplOptsOkButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BlkTmplOptsOkButton.TextAlign")));
			this.BlkTmplOptsOkButton.Visible = ((bool)(resources.GetObject("BlkTmplOptsOkButton.Visible")));
			this.BlkTmplOptsOkButton.Click += new System.EventHandler(this.BlkTmplOptsOkButton_Click);
			// 
			// BlkTmplOptsCancelButton
			// 
			this.BlkTmplOptsCancelButton.AccessibleDescription = resources.GetString("BlkTmplOptsCancelButton.AccessibleDescription");
			this.BlkTmplOptsCancelButton.AccessibleName = resources.GetString("BlkTmplOptsCancelButton.AccessibleName");
			this.BlkTmplOptsCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BlkTmplOptsCancelButton.Anchor")));
			this.BlkTmplOptsCancelButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BlkTmplOptsCancelButton.BackgroundImage")));
			this.BlkTmplOptsCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BlkTmplOptsCancelButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BlkTmplOptsCancelButton.Dock")));
			this.BlkTmplOptsCancelButton.Enabled = ((bool)(resources.GetObject("BlkTmplOptsCancelButton.Enabled")));
			this.BlkTmplOptsCancelButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BlkTmplOptsCancelButton.FlatStyle")));
			this.BlkTmplOptsCancelButton.Font = ((System.Drawing.Font)(resources.GetObject("BlkTmplOptsCancelButton.Font")));
			this.BlkTmplOptsCancelButton.Image = ((System.Drawing.Image)(resources.GetObject("BlkTmplOptsCancelButton.Image")));
			this.BlkTmplOptsCancelButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BlkTmplOptsCancelButton.ImageAlign")));
			this.BlkTmplOptsCancelButton.ImageIndex = ((int)(resources.GetObject("BlkTmplOptsCancelButton.ImageIndex")));
			this.BlkTmplOptsCancelButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BlkTmplOptsCancelButton.ImeMode")));
			this.BlkTmplOptsCancelButton.Location = ((System.Drawing.Point)(resources.GetObject("BlkTmplOptsCancelButton.Location")));
			this.BlkTmplOptsCancelButton.Name = "BlkTmplOptsCancelButton";
			this.BlkTmplOptsCancelButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BlkTmplOptsCancelButton.RightToLeft")));
			this.BlkTmplOptsCancelButton.Size = ((System.Drawing.Size)(resources.GetObject("BlkTmplOptsCancelButton.Size")));
			this.BlkTmplOptsCancelButton.TabIndex = ((int)(resources.GetObject("BlkTmplOptsCancelButton.TabIndex")));
			this.BlkTmplOptsCancelButton.Text = resources.GetString("BlkTmplOptsCancelButton.Text");
			this.BlkTmplOptsCancelButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BlkTmplOptsCancelButton.TextAlign")));
			this.BlkTmplOptsCancelButton.Visible = ((bool)(resources.GetObject("BlkTmplOptsCancelButton.Visible")));
			// 
			// BlkTmplOptsHelpButton
			// 
			this.BlkTmplOptsHelpButton.AccessibleDescription = resources.GetString("BlkTmplOptsHelpButton.AccessibleDescription");
			this.BlkTmplOptsHelpButton.AccessibleName = resources.GetString("BlkTmplOptsHelpButton.AccessibleName");
			this.BlkTmplOptsHelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BlkTmplOptsHelpButton.Anchor")));
			this.BlkTmplOptsHelpButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BlkTmplOptsHelpButton.BackgroundImage")));
			this.BlkTmplOptsHelpButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BlkTmplOptsHelpButton.Dock")));
			this.BlkTmplOptsHelpButton.Enabled = ((bool)(resources.GetObject("BlkTmplOptsHelpButton.Enabled")));
			this.BlkTmplOptsHelpButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BlkTmplOptsHelpButton.FlatStyle")));
			this.BlkTmplOptsHelpButton.Font = ((System.Drawing.Font)(resources.GetObject("BlkTmplOptsHelpButton.Font")));
			this.BlkTmplOptsHelpButton.Image = ((System.Drawing.Image)(resources.GetObject("BlkTmplOptsHelpButton.Image")));
			this.BlkTmplOptsHelpButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BlkTmplOptsHelpButton.ImageAlign")));
			this.BlkTmplOptsHelpButton.ImageIndex = ((int)(resources.GetObject("BlkTmplOptsHelpButton.ImageIndex")));
			this.BlkTmplOptsHelpButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BlkTmplOptsHelpButton.ImeMode")));
			this.BlkTmplOptsHelpButton.Location = ((System.Drawing.Point)(resources.GetObject("BlkTmplOptsHelpButton.Location")));
			this.BlkTmplOptsHelpButton.Name = "BlkTmplOptsHelpButton";
			this.BlkTmplOptsHelpButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BlkTmplOptsHelpButton.RightToLeft")));
			this.BlkTmplOptsHelpButton.Size = ((System.Drawing.Size)(resources.GetObject("BlkTmplOptsHelpButton.Size")));
			this.BlkTmplOptsHelpButton.TabIndex = ((int)(resources.GetObject("BlkTmplOptsHelpButton.TabIndex")));
			this.BlkTmplOptsHelpButton.Text = resources.GetString("BlkTmplOptsHelpButton.Text");
			this.BlkTmplOptsHelpButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BlkTmplOptsHelpButton.TextAlign")));
			this.BlkTmplOptsHelpButton.Visible = ((bool)(resources.GetObject("BlkTmplOptsHelpButton.Visible")));
			this.BlkTmplOptsHelpButton.Click += new System.EventHandler(this.BlkTmplOptsHelpButton_Click);
			// 
			// PublishBlockTemplateOptionsDialog
			// 
			this.AcceptButton = this.BlkTmplOptsOkButton;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.BlkTmplOptsCancelButton;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.BlkTmplOptsHelpButton,
																		  this.BlkTmplOptsCancelButton,
																		  this.BlkTmplOptsOkButton,
																		  this.groupBox1});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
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
			this.Name = "PublishBlockTemplateOptionsDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.EnableDefaultAutoScale(System.Windows.Forms.AutoScaleMode.Dpi, true);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void BlkTmplOptsOkButton_Click(object sender, System.EventArgs e)
		{
			// set options
			if (m_DxSettings != null)
			{
				// This starts from the settings' current flags rather than the dialog's initial
				// ones, so every other bit in ExtractFlags is kept. Only the two bits below are
				// set or cleared.
				ExtractFlags flags = m_DxSettings.DrawingDataExtractor.Settings.ExtractFlags;
				// Each item is identified by comparing its text with the resource strings used in
				// the constructor. An item matching neither string leaves flags unchanged.
				foreach (System.Windows.Forms.ListViewItem anItem in BlkSettingsListView.Items)
				{
					// Include nested blocks
					if (anItem.Text.CompareTo(LocalResources.GetString("IncludeNestedBlocks")) == 0)
					{
						if (anItem.Checked == true)
							flags |= ExtractFlags.kIncludeNestedBlocks;
						else
							flags &= (~ExtractFlags.kIncludeNestedBlocks);
					}
					// Include blocks nested in externally referenced drawings
					if (anItem.Text.CompareTo(LocalResources.GetString("IncludeBlocksInXRefs")) == 0)
					{
						if (anItem.Checked == true)
							flags |= ExtractFlags.kIncludeBlocksInXRefs;
						else
							flags &= (~ExtractFlags.kIncludeBlocksInXRefs);
					}
				}
				m_DxSettings.DrawingDataExtractor.Settings.ExtractFlags = flags;
			}
			// This is set whether or not settings were given, so OK always closes the dialog with
			// an OK result. Cancel closes through the DialogResult assigned to its button in
			// InitializeComponent.
			this.DialogResult = DialogResult.OK;
		}

		private void BlkTmplOptsHelpButton_Click(object sender, System.EventArgs e)
		{
			// The help provider exists only when the constructor received non-null settings.
			if (mHelpProvider != null)
				mHelpProvider.InvokeHelp();		
		}
	} // PublishBlockTemplateOptionsDialog
} // Autodesk.AutoCAD.AcDxPublishUi
