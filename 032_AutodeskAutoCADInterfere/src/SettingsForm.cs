/*
 * Modal dialog that edits the interference display settings: the highlight color and the visual
 * styles for interfering objects and for the viewport, which are stored on the current drawing's
 * database, and the pair-or-interference highlight mode, which is stored on the
 * InterfereApplication passed in. The constructor builds the designer controls, adds a
 * TrueColorPicker whose properties come from LocalResources, fills both visual style lists and
 * binds help IDs. The Load handler copies the current color and highlight mode into the controls.
 * The OK handler writes each chosen value back inside a transaction and then closes the dialog,
 * while Cancel closes it through the form's CancelButton without writing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Internal.Forms;

namespace Autodesk.AutoCAD.Interfere
{
    internal class SettingsForm : System.Windows.Forms.Form
    {
        #region Designer code
        /// <summary>
        /// Help IDs passed to settingsHelpProvider.Add in the constructor; each string equals its
        /// constant's name.
        /// </summary>
        private const string HIDC_INTERFERESETTINGS_COLOR_COMBOBOX = "HIDC_INTERFERESETTINGS_COLOR_COMBOBOX";
        private const string HIDC_INTERFERESETTINGS_OBJECTSVISUALSTYLE_COMBOBOX = "HIDC_INTERFERESETTINGS_OBJECTSVISUALSTYLE_COMBOBOX";
        private const string HIDC_INTERFERESETTINGS_VIEWPORTVISUALSTYLE_COMBOBOX = "HIDC_INTERFERESETTINGS_VIEWPORTVISUALSTYLE_COMBOBOX";
        private const string HIDC_INTERFERESETTINGS_CANCEL_BUTTON = "HIDC_INTERFERESETTINGS_CANCEL_BUTTON";
        private const string HIDC_INTERFERESETTINGS_OK_BUTTON = "HIDC_INTERFERESETTINGS_OK_BUTTON";
        private const string HIDC_INTERFERESETTINGS_HIGHLIGHTPAIR_RADIOBUTTON = "HIDC_INTERFERESETTINGS_HIGHLIGHTPAIR_RADIOBUTTON";
        private const string HIDC_INTERFERESETTINGS_HELP_BUTTON = "HIDC_INTERFERESETTINGS_HELP_BUTTON";
        private const string HIDC_INTERFERESETTINGS_HIGHLIGHTINTERFERENCE_RADIOBUTTON = "HIDC_INTERFERESETTINGS_HIGHLIGHTINTERFERENCE_RADIOBUTTON";


        private System.Windows.Forms.GroupBox groupBoxInterferenceObjects;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.GroupBox groupBoxViewport;
        private System.Windows.Forms.Label labelViewportVisualStyle;
        private System.Windows.Forms.ComboBox comboBoxViewportVisualStyle;
        private System.Windows.Forms.ComboBox comboBoxObjectsVisualStyle;
        private System.Windows.Forms.Label labelObjectsVisualStyle;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelBottom;
        private TrueColorPicker interfereColorPicker;
        private Autodesk.AutoCAD.Internal.Forms.HelpProvider settingsHelpProvider;
        
        /// <summary>
        /// Holds the HighlightPairs flag, which is read on Load and written on OK.
        /// </summary>
        private InterfereApplication thisApp;

        private System.Windows.Forms.Label labelColor;
        private System.Windows.Forms.RadioButton radioButtonHighlightPair;
        private System.Windows.Forms.RadioButton radioButtonHighlightInterference;

        internal SettingsForm(InterfereApplication theApp)
        {
            thisApp = theApp;
            InitializeComponent();

            // The picker is created here, outside InitializeComponent, so it is added to
            // groupBoxInterferenceObjects by hand and each layout property below is read from
            // LocalResources by key; a missing key for a value-type property such as Enabled or
            // TabIndex makes its unboxing cast throw.
            interfereColorPicker = new TrueColorPicker();
            this.groupBoxInterferenceObjects.Controls.Add(this.interfereColorPicker);

            interfereColorPicker.AccessibleDescription = LocalResources.GetString("interfereColorPicker.AccessibleDescription");
            interfereColorPicker.AccessibleName = LocalResources.GetString("interfereColorPicker.AccessibleName");
            interfereColorPicker.Anchor = ((AnchorStyles)(LocalResources.GetObject("interfereColorPicker.Anchor")));
            interfereColorPicker.BackgroundImage = ((System.Drawing.Image)(LocalResources.GetObject("interfereColorPicker.BackgroundImage")));
            interfereColorPicker.Dock = ((System.Windows.Forms.DockStyle)(LocalResources.GetObject("interfereColorPicker.Dock")));
            interfereColorPicker.Enabled = ((bool)(LocalResources.GetObject("interfereColorPicker.Enabled")));
            interfereColorPicker.Font = ((System.Drawing.Font)(LocalResources.GetObject("interfereColorPicker.Font")));
            interfereColorPicker.ImeMode = ((System.Windows.Forms.ImeMode)(LocalResources.GetObject("interfereColorPicker.ImeMode")));
            interfereColorPicker.Location = ((System.Drawing.Point)(LocalResources.GetObject("interfereColorPicker.Location")));
            interfereColorPicker.Name = "interfereColorPicker";
            interfereColorPicker.RightToLeft = ((System.Windows.Forms.RightToLeft)(LocalResources.GetObject("interfereColorPicker.RightToLeft")));
            interfereColorPicker.Size = ((System.Drawing.Size)(LocalResources.GetObject("interfereColorPicker.Size")));
            interfereColorPicker.TabIndex = ((int)(LocalResources.GetObject("interfereColorPicker.TabIndex")));
            interfereColorPicker.Text = LocalResources.GetString("interfereColorPicker.Text");
            interfereColorPicker.Visible = ((bool)(LocalResources.GetObject("interfereColorPicker.Visible")));

            // Both combo boxes take the picker's height, so these lines must follow the Size
            // assignment above.
            comboBoxViewportVisualStyle.Height = interfereColorPicker.Height;
            comboBoxObjectsVisualStyle.Height = interfereColorPicker.Height;

            // Must run after InitializeComponent, because it fills combo boxes that method
            // creates.
            PopulateComboBoxes();

            // Maps each control to a help ID so context help opens the topic for that control,
            // with the dialog itself under InterferenceSettingsDialog.
            this.settingsHelpProvider = new Autodesk.AutoCAD.Internal.Forms.HelpProvider();
            this.settingsHelpProvider.HelpPrefix = "INTF";
            this.settingsHelpProvider.HelpTopic = "InterferenceSettingsDialog";

            this.settingsHelpProvider.Add(this.interfereColorPicker, HIDC_INTERFERESETTINGS_COLOR_COMBOBOX);
            this.settingsHelpProvider.Add(this.comboBoxObjectsVisualStyle, HIDC_INTERFERESETTINGS_OBJECTSVISUALSTYLE_COMBOBOX);
            this.settingsHelpProvider.Add(this.comboBoxViewportVisualStyle, HIDC_INTERFERESETTINGS_VIEWPORTVISUALSTYLE_COMBOBOX);
            this.settingsHelpProvider.Add(this.buttonCancel, HIDC_INTERFERESETTINGS_CANCEL_BUTTON);
            this.settingsHelpProvider.Add(this.buttonOK, HIDC_INTERFERESETTINGS_OK_BUTTON);
            this.settingsHelpProvider.Add(this.buttonHelp, HIDC_INTERFERESETTINGS_HELP_BUTTON);
            this.settingsHelpProvider.Add(this.radioButtonHighlightInterference, HIDC_INTERFERESETTINGS_HIGHLIGHTINTERFERENCE_RADIOBUTTON);
            this.settingsHelpProvider.Add(this.radioButtonHighlightPair, HIDC_INTERFERESETTINGS_HIGHLIGHTPAIR_RADIOBUTTON);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
       		base.Dispose( disposing );
        }

        /// <summary>
        /// Fills both lists with the same names, keeping only those from the current database's
        /// visual style list that Utils.Is3dVisualStyle accepts. It then preselects each list from
        /// the style ID stored in the database, converted back to a name.
        /// </summary>
        private void PopulateComboBoxes()
        {       
            System.Collections.Specialized.StringCollection visualStyles = Util.curDb().GetVisualStyleList();
            
            foreach (string vName in visualStyles)
            {
                if (Utils.Is3dVisualStyle(vName))
                {
                    comboBoxObjectsVisualStyle.Items.Add(vName);
                    comboBoxViewportVisualStyle.Items.Add(vName);
                }
            }
            
            // These boxes are DropDownList style, so setting Text selects the matching item rather
            // than entering free text.
            comboBoxObjectsVisualStyle.Text = Utils.visualStyleName(Util.curDb().Interfereobjvs);
            comboBoxViewportVisualStyle.Text = Utils.visualStyleName(Util.curDb().Interferevpvs);
        }


        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.panelTop = new System.Windows.Forms.Panel();
            this.groupBoxInterferenceObjects = new System.Windows.Forms.GroupBox();
            this.radioButtonHighlightInterference = new System.Windows.Forms.RadioButton();
            this.radioButtonHighlightPair = new System.Windows.Forms.RadioButton();
            this.labelColor = new System.Windows.Forms.Label();
            this.labelObjectsVisualStyle = new System.Windows.Forms.Label();
            this.comboBoxObjectsVisualStyle = new System.Windows.Forms.ComboBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBoxViewport = new System.Windows.Forms.GroupBox();
            this.comboBoxViewportVisualStyle = new System.Windows.Forms.ComboBox();
            this.labelViewportVisualStyle = new System.Windows.Forms.Label();
            this.panelTop.SuspendLayout();
            this.groupBoxInterferenceObjects.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.groupBoxViewport.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.groupBoxInterferenceObjects);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            // 
            // groupBoxInterferenceObjects
            // 
            this.groupBoxInterferenceObjects.Controls.Add(this.radioButtonHighlightInterference);
            this.groupBoxInterferenceObjects.Controls.Add(this.radioButtonHighlightPair);
            this.groupBoxInterferenceObjects.Controls.Add(this.labelColor);
            this.groupBoxInterferenceObjects.Controls.Add(this.labelObjectsVisualStyle);
            this.groupBoxInterferenceObjects.Controls.Add(this.comboBoxObjectsVisualStyle);
            resources.ApplyResources(this.groupBoxInterferenceObjects, "groupBoxInterferenceObjects");
            this.groupBoxInterferenceObjects.Name = "groupBoxInterferenceObjects";
            this.groupBoxInterferenceObjects.TabStop = false;
            // 
            // radioButtonHighlightInterference
            // 
            resources.ApplyResources(this.radioButtonHighlightInterference, "radioButtonHighlightInterference");
            this.radioButtonHighlightInterference.Name = "radioButtonHighlightInterference";
            this.radioButtonHighlightInterference.UseVisualStyleBackColor = true;
            // 
            // radioButtonHighlightPair
            // 
            this.radioButtonHighlightPair.Checked = true;
            resources.ApplyResources(this.radioButtonHighlightPair, "radioButtonHighlightPair");
            this.radioButtonHighlightPair.Name = "radioButtonHighlightPair";
            this.radioButtonHighlightPair.TabStop = true;
            this.radioButtonHighlightPair.UseVisualStyleBackColor = true;
            // 
            // labelColor
            // 
            resources.ApplyResources(this.labelColor, "labelColor");
            this.labelColor.Name = "labelColor";
            this.labelColor.GotFocus += new System.EventHandler(this.labelColor_GotFocus);
            // 
            // labelObjectsVisualStyle
            // 
            resources.ApplyResources(this.labelObjectsVisualStyle, "labelObjectsVisualStyle");
            this.labelObjectsVisualStyle.Name = "labelObjectsVisualStyle";
            // 
            // comboBoxObjectsVisualStyle
            // 
            this.comboBoxObjectsVisualStyle.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxObjectsVisualStyle.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxObjectsVisualStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxObjectsVisualStyle, "comboBoxObjectsVisualStyle");
            this.comboBoxObjectsVisualStyle.Name = "comboBoxObjectsVisualStyle";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonHelp);
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOK);
            this.panelBottom.Controls.Add(this.groupBoxViewport);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBoxViewport
            // 
            this.groupBoxViewport.Controls.Add(this.comboBoxViewportVisualStyle);
            this.groupBoxViewport.Controls.Add(this.labelViewportVisualStyle);
            resources.ApplyResources(this.groupBoxViewport, "groupBoxViewport");
            this.groupBoxViewport.Name = "groupBoxViewport";
            this.groupBoxViewport.TabStop = false;
            // 
            // comboBoxViewportVisualStyle
            // 
            this.comboBoxViewportVisualStyle.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxViewportVisualStyle.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxViewportVisualStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxViewportVisualStyle, "comboBoxViewportVisualStyle");
            this.comboBoxViewportVisualStyle.Name = "comboBoxViewportVisualStyle";
            // 
            // labelViewportVisualStyle
            // 
            resources.ApplyResources(this.labelViewportVisualStyle, "labelViewportVisualStyle");
            this.labelViewportVisualStyle.Name = "labelViewportVisualStyle";
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.panelTop.ResumeLayout(false);
            this.groupBoxInterferenceObjects.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.groupBoxViewport.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Passes focus straight on to the picker, which is not part of the designer's control set,
        /// so focusing the label lands on the color control.
        /// </summary>
        private void labelColor_GotFocus(object sender, System.EventArgs e)
        {
            this.interfereColorPicker.Focus();
        }
        
        private void interfereColorPicker_HandleCreated(object sender, System.EventArgs e)
        {
            interfereColorPicker.SetCurrentByColor(Util.curDb().Interferecolor);
        }

        /// <summary>
        /// Each setting is written only when its control holds a value: a null color or no selected
        /// style leaves the stored database value unchanged, while the highlight mode is always
        /// copied from the radio button. The finally block commits the transaction and closes the
        /// form on every path.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {   
            using (Transaction trans = Util.curDb().TransactionManager.StartTransaction())
            {
                try
                {
                    if (interfereColorPicker.GetCurrentItemColor() != null)
                    {
                        Util.curDb().Interferecolor = interfereColorPicker.GetCurrentItemColor();
                    }

                    if (comboBoxObjectsVisualStyle.SelectedItem != null)
                    {
                        // The list holds style names; Utils.visualStyleId maps the chosen name
                        // back to the ObjectId that the Interfereobjvs property stores.
                        ObjectId vsid = Autodesk.AutoCAD.Internal.Utils.visualStyleId(comboBoxObjectsVisualStyle.SelectedItem.ToString());
                        Util.curDb().Interfereobjvs = vsid;
                    }

                    if (comboBoxViewportVisualStyle.SelectedItem != null)
                    {
                        ObjectId vsid = Autodesk.AutoCAD.Internal.Utils.visualStyleId(comboBoxViewportVisualStyle.SelectedItem.ToString());
                        Util.curDb().Interferevpvs = vsid;
                    }

                    // Only this button is read; the two radio buttons are exclusive, so unchecked
                    // here means interference highlighting.
                    thisApp.HighlightPairs = this.radioButtonHighlightPair.Checked;
                }
                finally
                {
                    trans.Commit();
                    this.Close();
                }
            }
        }

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            this.settingsHelpProvider.InvokeHelp("InterferenceSettingsDialog");
        }

        /// <summary>
        /// Keeps the picker's current width but takes the rest of its size, the height, from the
        /// resource value, then loads the stored color and highlight mode. Both radio buttons are
        /// set explicitly, so the designer default of pair highlighting is overridden in either
        /// case.
        /// </summary>
        private void SettingsForm_Load(object sender, System.EventArgs e)
        {
            Size size = (System.Drawing.Size)(LocalResources.GetObject("interfereColorPicker.Size"));
            size.Width = this.interfereColorPicker.Width;
            this.interfereColorPicker.Size = size;

            interfereColorPicker.SetCurrentByColor(Util.curDb().Interferecolor);
            
            radioButtonHighlightPair.Checked = thisApp.HighlightPairs;
            radioButtonHighlightInterference.Checked = !radioButtonHighlightPair.Checked;
        }
    }
}
