/*
 * A dialog that edits view-transition settings: turning them on for 2D and 3D views and during
 * scripts, the transition duration, and a frame rate. On Load, MgdAcViewTransitions.GetSettings
 * fills the private fields, and UpdateUi copies them into the controls. After that, each control
 * handler writes its change back into the fields. When the form closes, the fields are passed to
 * SetSettings only if the OK button set saveChanges_. The frame-rate text box and slider are kept
 * in step with each other through the TextChanged, Validating and Validated handlers.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace Autodesk.AutoCAD.AcViewTransitionsUi
{
    public class OptionsForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.CheckBox enable3dCheckBox_;
        private System.Windows.Forms.CheckBox enable2dCheckBox_;
        private System.Windows.Forms.Button helpButton_;
        private System.Windows.Forms.Button cancelButton_;
        private System.Windows.Forms.Button okButton_;
        private System.Windows.Forms.GroupBox transitionSpeedGroupBox_;
        private System.Windows.Forms.GroupBox performanceGroupBox_;
        private System.Windows.Forms.TrackBar speedTrackBar_;
        private System.Windows.Forms.TrackBar performanceTrackBar_;
        private System.Windows.Forms.TextBox fpsTextBox_;
        private System.Windows.Forms.Panel panel_;
        private System.Windows.Forms.Label fastLabel_;
        private System.Windows.Forms.Label slowLabel_;
        private System.Windows.Forms.Label performanceLabel_;
        private System.Windows.Forms.CheckBox enableDuringScriptsCheckBox_;
        private System.Windows.Forms.Label timeLabel_;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Only the OK click sets this to true, and Closing persists the fields only then, so
        /// closing through Cancel, Escape or the title bar discards every edit.
        /// </summary>
        private bool saveChanges_;
        private bool enable2d_;
        private bool enable3d_;
        private bool enableDuringScripts_;
        /// <summary>
        /// The duration in milliseconds. The speed slider holds this value divided by 10, so its
        /// range of 0 to 500 covers 0 to 5000 ms.
        /// </summary>
        private uint timeMs_;
        /// <summary>
        /// Kept as a double so typed fractions such as 12.5 survive; UpdateUi clamps it to the
        /// slider's range of 1 to 30.
        /// </summary>
        private double fps_;

        public OptionsForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Lets the form's OnKeyDown see F1 before the focused child control does.
            this.KeyPreview = true;
            this.fpsTextBox_.Validating += new System.ComponentModel.CancelEventHandler(fpsTextBox__Validating);
            this.fpsTextBox_.Validated += new System.EventHandler(fpsTextBox__Validated);
            this.Closing += new System.ComponentModel.CancelEventHandler(OptionsForm_Closing);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OptionsForm));
            this.enable3dCheckBox_ = new System.Windows.Forms.CheckBox();
            this.enable2dCheckBox_ = new System.Windows.Forms.CheckBox();
            this.helpButton_ = new System.Windows.Forms.Button();
            this.cancelButton_ = new System.Windows.Forms.Button();
            this.okButton_ = new System.Windows.Forms.Button();
            this.panel_ = new System.Windows.Forms.Panel();
            this.performanceGroupBox_ = new System.Windows.Forms.GroupBox();
            this.fpsTextBox_ = new System.Windows.Forms.TextBox();
            this.performanceTrackBar_ = new System.Windows.Forms.TrackBar();
            this.performanceLabel_ = new System.Windows.Forms.Label();
            this.transitionSpeedGroupBox_ = new System.Windows.Forms.GroupBox();
            this.timeLabel_ = new System.Windows.Forms.Label();
            this.fastLabel_ = new System.Windows.Forms.Label();
            this.slowLabel_ = new System.Windows.Forms.Label();
            this.speedTrackBar_ = new System.Windows.Forms.TrackBar();
            this.enableDuringScriptsCheckBox_ = new System.Windows.Forms.CheckBox();
            this.panel_.SuspendLayout();
            this.performanceGroupBox_.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.performanceTrackBar_)).BeginInit();
            this.transitionSpeedGroupBox_.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speedTrackBar_)).BeginInit();
            this.SuspendLayout();
            // 
            // enable3dCheckBox_
            // 
            this.enable3dCheckBox_.AccessibleDescription = resources.GetString("enable3dCheckBox_.AccessibleDescription");
            this.enable3dCheckBox_.AccessibleName = resources.GetString("enable3dCheckBox_.AccessibleName");
            this.enable3dCheckBox_.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("enable3dCheckBox_.Anchor")));
            this.enable3dCheckBox_.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("enable3dCheckBox_.Appearance")));
            this.enable3dCheckBox_.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("enable3dCheckBox_.BackgroundImage")));
            this.enable3dCheckBox_.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("enable3dCheckBox_.CheckAlign")));
            this.enable3dCheckBox_.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("enable3dCheckBox_.Dock")));
            this.enable3dCheckBox_.Enabled = ((bool)(resources.GetObject("enable3dCheckBox_.Enabled")));
            this.enable3dCheckBox_.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("enable3dCheckBox_.FlatStyle")));
            this.enable3dCheckBox_.Font = ((System.Drawing.Font)(resources.GetObject("enable3dCheckBox_.Font")));
            this.enable3dCheckBox_.Image = ((System.Drawing.Image)(resources.GetObject("enable3dCheckBox_.Image")));
            this.enable3dCheckBox_.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("enable3dCheckBox_.ImageAlign")));
            this.enable3dCheckBox_.ImageIndex = ((int)(resources.GetObject("enable3dCheckBox_.ImageIndex")));
            this.enable3dCheckBox_.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("enable3dCheckBox_.ImeMode")));
            this.enable3dCheckBox_.Location = ((System.Drawing.Point)(resources.GetObject("enable3dCheckBox_.Location")));
            this.enable3dCheckBox_.Name = "enable3dCheckBox_";
            this.enable3dCheckBox_.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("enable3dCheckBox_.RightToLeft")));
            this.enable3dCheckBox_.Size = ((System.Drawing.Size)(resources.GetObject("enable3dCheckBox_.Size")));
            this.enable3dCheckBox_.TabIndex = ((int)(resources.GetObject("enable3dCheckBox_.TabIndex")));
            this.enable3dCheckBox_.Text = resources.GetString("enable3dCheckBox_.Text");
            this.enable3dCheckBox_.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("enable3dCheckBox_.TextAlign")));
            this.enable3dCheckBox_.Visible = ((bool)(resources.GetObject("enable3dCheckBox_.Visible")));
            this.enable3dCheckBox_.CheckedChanged += new System.EventHandler(this.enable3dCheckBox__CheckedChanged);
            // 
            // enable2dCheckBox_
            // 
            this.enable2dCheckBox_.AccessibleDescription = resources.GetString("enable2dCheckBox_.AccessibleDescription");
            this.enable2dCheckBox_.AccessibleName = resources.GetString("enable2dCheckBox_.AccessibleName");
            this.enable2dCheckBox_.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("enable2dCheckBox_.Anchor")));
            this.enable2dCheckBox_.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("enable2dCheckBox_.Appearance")));
            this.enable2dCheckBox_.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("enable2dCheckBox_.BackgroundImage")));
            this.enable2dCheckBox_.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("enable2dCheckBox_.CheckAlign")));
            this.enable2dCheckBox_.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("enable2dCheckBox_.Dock")));
            this.enable2dCheckBox_.Enabled = ((bool)(resources.GetObject("enable2dCheckBox_.Enabled")));
            this.enable2dCheckBox_.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("enable2dCheckBox_.FlatStyle")));
            this.enable2dCheckBox_.Font = ((System.Drawing.Font)(resources.GetObject("enable2dCheckBox_.Font")));
            this.enable2dCheckBox_.Image = ((System.Drawing.Image)(resources.GetObject("enable2dCheckBox_.Image")));
            this.enable2dCheckBox_.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("enable2dCheckBox_.ImageAlign")));
            this.enable2dCheckBox_.ImageIndex = ((int)(resources.GetObject("enable2dCheckBox_.ImageIndex")));
            this.enable2dCheckBox_.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("enable2dCheckBox_.ImeMode")));
            this.enable2dCheckBox_.Location = ((System.Drawing.Point)(resources.GetObject("enable2dCheckBox_.Location")));
            this.enable2dCheckBox_.Name = "enable2dCheckBox_";
            this.enable2dCheckBox_.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("enable2dCheckBox_.RightToLeft")));
            this.enable2dCheckBox_.Size = ((System.Drawing.Size)(resources.GetObject("enable2dCheckBox_.Size")));
            this.enable2dCheckBox_.TabIndex = ((int)(resources.GetObject("enable2dCheckBox_.TabIndex")));
            this.enable2dCheckBox_.Text = resources.GetString("enable2dCheckBox_.Text");
            this.enable2dCheckBox_.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("enable2dCheckBox_.TextAlign")));
            this.enable2dCheckBox_.Visible = ((bool)(resources.GetObject("enable2dCheckBox_.Visible")));
            this.enable2dCheckBox_.CheckedChanged += new System.EventHandler(this.enable2dCheckBox__CheckedChanged);
            // 
            // helpButton_
            // 
            this.helpButton_.AccessibleDescription = resources.GetString("helpButton_.AccessibleDescription");
            this.helpButton_.AccessibleName = resources.GetString("helpButton_.AccessibleName");
            this.helpButton_.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("helpButton_.Anchor")));
            this.helpButton_.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("helpButton_.BackgroundImage")));
            this.helpButton_.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("helpButton_.Dock")));
            this.helpButton_.Enabled = ((bool)(resources.GetObject("helpButton_.Enabled")));
            this.helpButton_.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("helpButton_.FlatStyle")));
            this.helpButton_.Font = ((System.Drawing.Font)(resources.GetObject("helpButton_.Font")));
            this.helpButton_.Image = ((System.Drawing.Image)(resources.GetObject("helpButton_.Image")));
            this.helpButton_.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("helpButton_.ImageAlign")));
            this.helpButton_.ImageIndex = ((int)(resources.GetObject("helpButton_.ImageIndex")));
            this.helpButton_.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("helpButton_.ImeMode")));
            this.helpButton_.Location = ((System.Drawing.Point)(resources.GetObject("helpButton_.Location")));
            this.helpButton_.Name = "helpButton_";
            this.helpButton_.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("helpButton_.RightToLeft")));
            this.helpButton_.Size = ((System.Drawing.Size)(resources.GetObject("helpButton_.Size")));
            this.helpButton_.TabIndex = ((int)(resources.GetObject("helpButton_.TabIndex")));
            this.helpButton_.Text = resources.GetString("helpButton_.Text");
            this.helpButton_.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("helpButton_.TextAlign")));
            this.helpButton_.Visible = ((bool)(resources.GetObject("helpButton_.Visible")));
            this.helpButton_.Click += new System.EventHandler(this.helpButton__Click);
            // 
            // cancelButton_
            // 
            this.cancelButton_.AccessibleDescription = resources.GetString("cancelButton_.AccessibleDescription");
            this.cancelButton_.AccessibleName = resources.GetString("cancelButton_.AccessibleName");
            this.cancelButton_.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cancelButton_.Anchor")));
            this.cancelButton_.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cancelButton_.BackgroundImage")));
            this.cancelButton_.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton_.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cancelButton_.Dock")));
            this.cancelButton_.Enabled = ((bool)(resources.GetObject("cancelButton_.Enabled")));
            this.cancelButton_.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cancelButton_.FlatStyle")));
            this.cancelButton_.Font = ((System.Drawing.Font)(resources.GetObject("cancelButton_.Font")));
            this.cancelButton_.Image = ((System.Drawing.Image)(resources.GetObject("cancelButton_.Image")));
            this.cancelButton_.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cancelButton_.ImageAlign")));
            this.cancelButton_.ImageIndex = ((int)(resources.GetObject("cancelButton_.ImageIndex")));
            this.cancelButton_.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cancelButton_.ImeMode")));
            this.cancelButton_.Location = ((System.Drawing.Point)(resources.GetObject("cancelButton_.Location")));
            this.cancelButton_.Name = "cancelButton_";
            this.cancelButton_.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cancelButton_.RightToLeft")));
            this.cancelButton_.Size = ((System.Drawing.Size)(resources.GetObject("cancelButton_.Size")));
            this.cancelButton_.TabIndex = ((int)(resources.GetObject("cancelButton_.TabIndex")));
            this.cancelButton_.Text = resources.GetString("cancelButton_.Text");
            this.cancelButton_.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cancelButton_.TextAlign")));
            this.cancelButton_.Visible = ((bool)(resources.GetObject("cancelButton_.Visible")));
            this.cancelButton_.Click += new System.EventHandler(this.cancelButton__Click);
            // 
            // okButton_
            // 
            this.okButton_.AccessibleDescription = resources.GetString("okButton_.AccessibleDescription");
            this.okButton_.AccessibleName = resources.GetString("okButton_.AccessibleName");
            this.okButton_.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("okButton_.Anchor")));
            this.okButton_.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("okButton_.BackgroundImage")));
            this.okButton_.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton_.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("okButton_.Dock")));
            this.okButton_.Enabled = ((bool)(resources.GetObject("okButton_.Enabled")));
            this.okButton_.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("okButton_.FlatStyle")));
            this.okButton_.Font = ((System.Drawing.Font)(resources.GetObject("okButton_.Font")));
            this.okButton_.Image = ((System.Drawing.Image)(resources.GetObject("okButton_.Image")));
            this.okButton_.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("okButton_.ImageAlign")));
            this.okButton_.ImageIndex = ((int)(resources.GetObject("okButton_.ImageIndex")));
            this.okButton_.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("okButton_.ImeMode")));
            this.okButton_.Location = ((System.Drawing.Point)(resources.GetObject("okButton_.Location")));
            this.okButton_.Name = "okButton_";
            this.okButton_.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("okButton_.RightToLeft")));
            this.okButton_.Size = ((System.Drawing.Size)(resources.GetObject("okButton_.Size")));
            this.okButton_.TabIndex = ((int)(resources.GetObject("okButton_.TabIndex")));
            this.okButton_.Text = resources.GetString("okButton_.Text");
            this.okButton_.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("okButton_.TextAlign")));
            this.okButton_.Visible = ((bool)(resources.GetObject("okButton_.Visible")));
            this.okButton_.Click += new System.EventHandler(this.okButton__Click);
            // 
            // panel_
            // 
            this.panel_.AccessibleDescription = resources.GetString("panel_.AccessibleDescription");
            this.panel_.AccessibleName = resources.GetString("panel_.AccessibleName");
            this.panel_.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel_.Anchor")));
            this.panel_.AutoScroll = ((bool)(resources.GetObject("panel_.AutoScroll")));
            this.panel_.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel_.AutoScrollMargin")));
            this.panel_.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel_.AutoScrollMinSize")));
            this.panel_.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_.BackgroundImage")));
            this.panel_.Controls.Add(this.performanceGroupBox_);
            this.panel_.Controls.Add(this.transitionSpeedGroupBox_);
            this.panel_.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_.Dock")));
            this.panel_.Enabled = ((bool)(resources.GetObject("panel_.Enabled")));
            this.panel_.Font = ((System.Drawing.Font)(resources.GetObject("panel_.Font")));
            this.panel_.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_.ImeMode")));
            this.panel_.Location = ((System.Drawing.Point)(resources.GetObject("panel_.Location")));
            this.panel_.Name = "panel_";
            this.panel_.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_.RightToLeft")));
            this.panel_.Size = ((System.Drawing.Size)(resources.GetObject("panel_.Size")));
            this.panel_.TabIndex = ((int)(resources.GetObject("panel_.TabIndex")));
            this.panel_.Text = resources.GetString("panel_.Text");
            this.panel_.Visible = ((bool)(resources.GetObject("panel_.Visible")));
            // 
            // performanceGroupBox_
            // 
            this.performanceGroupBox_.AccessibleDescription = resources.GetString("performanceGroupBox_.AccessibleDescription");
            this.performanceGroupBox_.AccessibleName = resources.GetString("performanceGroupBox_.AccessibleName");
            this.performanceGroupBox_.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("performanceGroupBox_.Anchor")));
            this.performanceGroupBox_.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("performanceGroupBox_.BackgroundImage")));
            this.performanceGroupBox_.Controls.Add(this.fpsTextBox_);
            this.performanceGroupBox_.Controls.Add(this.performanceTrackBar_);
            this.performanceGroupBox_.Controls.Add(this.performanceLabel_);
            this.performanceGroupBox_.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("performanceGroupBox_.Dock")));
            this.performanceGroupBox_.Enabled = ((bool)(resources.GetObject("performanceGroupBox_.Enabled")));
            this.performanceGroupBox_.Font = ((System.Drawing.Font)(resources.GetObject("performanceGroupBox_.Font")));
            this.performanceGroupBox_.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("performanceGroupBox_.ImeMode")));
            this.performanceGroupBox_.Location = ((System.Drawing.Point)(resources.GetObject("performanceGroupBox_.Location")));
            this.performanceGroupBox_.Name = "performanceGroupBox_";
            this.performanceGroupBox_.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("performanceGroupBox_.RightToLeft")));
            this.performanceGroupBox_.Size = ((System.Drawing.Size)(resources.GetObject("performanceGroupBox_.Size")));
            this.performanceGroupBox_.TabIndex = ((int)(resources.GetObject("performanceGroupBox_.TabIndex")));
            this.performanceGroupBox_.TabStop = false;
            this.performanceGroupBox_.Text = resources.GetString("performanceGroupBox_.Text");
            this.performanceGroupBox_.Visible = ((bool)(resources.GetObject("performanceGroupBox_.Visible")));
            // 
            // fpsTextBox_
            // 
            this.fpsTextBox_.AccessibleDescription = resources.GetString("fpsTextBox_.AccessibleDescription");
            this.fpsTextBox_.AccessibleName = resources.GetString("fpsTextBox_.AccessibleName");
            this.fpsTextBox_.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("fpsTextBox_.Anchor")));
            this.fpsTextBox_.AutoSize = ((bool)(resources.GetObject("fpsTextBox_.AutoSize")));
            this.fpsTextBox_.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fpsTextBox_.BackgroundImage")));
            this.fpsTextBox_.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("fpsTextBox_.Dock")));
            this.fpsTextBox_.Enabled = ((bool)(resources.GetObject("fpsTextBox_.Enabled")));
            this.fpsTextBox_.Font = ((System.Drawing.Font)(resources.GetObject("fpsTextBox_.Font")));
            this.fpsTextBox_.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("fpsTextBox_.ImeMode")));
            this.fpsTextBox_.Location = ((System.Drawing.Point)(resources.GetObject("fpsTextBox_.Location")));
            this.fpsTextBox_.MaxLength = ((int)(resources.GetObject("fpsTextBox_.MaxLength")));
            this.fpsTextBox_.Multiline = ((bool)(resources.GetObject("fpsTextBox_.Multiline")));
            this.fpsTextBox_.Name = "fpsTextBox_";
            this.fpsTextBox_.PasswordChar = ((char)(resources.GetObject("fpsTextBox_.PasswordChar")));
            this.fpsTextBox_.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("fpsTextBox_.RightToLeft")));
            this.fpsTextBox_.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("fpsTextBox_.ScrollBars")));
            this.fpsTextBox_.Size = ((System.Drawing.Size)(resources.GetObject("fpsTextBox_.Size")));
            this.fpsTextBox_.TabIndex = ((int)(resources.GetObject("fpsTextBox_.TabIndex")));
            this.fpsTextBox_.Text = resources.GetString("fpsTextBox_.Text");
            this.fpsTextBox_.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("fpsTextBox_.TextAlign")));
            this.fpsTextBox_.Visible = ((bool)(resources.GetObject("fpsTextBox_.Visible")));
            this.fpsTextBox_.WordWrap = ((bool)(resources.GetObject("fpsTextBox_.WordWrap")));
            this.fpsTextBox_.TextChanged += new System.EventHandler(this.fpsTextBox__TextChanged);
            // 
            // performanceTrackBar_
            // 
            this.performanceTrackBar_.AccessibleDescription = resources.GetString("performanceTrackBar_.AccessibleDescription");
            this.performanceTrackBar_.AccessibleName = resources.GetString("performanceTrackBar_.AccessibleName");
            this.performanceTrackBar_.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("performanceTrackBar_.Anchor")));
            this.performanceTrackBar_.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("performanceTrackBar_.BackgroundImage")));
            this.performanceTrackBar_.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("performanceTrackBar_.Dock")));
            this.performanceTrackBar_.Enabled = ((bool)(resources.GetObject("performanceTrackBar_.Enabled")));
            this.performanceTrackBar_.Font = ((System.Drawing.Font)(resources.GetObject("performanceTrackBar_.Font")));
            this.performanceTrackBar_.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("performanceTrackBar_.ImeMode")));
            this.performanceTrackBar_.Location = ((System.Drawing.Point)(resources.GetObject("performanceTrackBar_.Location")));
            this.performanceTrackBar_.Maximum = 30;
            this.performanceTrackBar_.Minimum = 1;
            this.performanceTrackBar_.Name = "performanceTrackBar_";
            this.performanceTrackBar_.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("performanceTrackBar_.Orientation")));
            this.performanceTrackBar_.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("performanceTrackBar_.RightToLeft")));
            this.performanceTrackBar_.Size = ((System.Drawing.Size)(resources.GetObject("performanceTrackBar_.Size")));
            this.performanceTrackBar_.TabIndex = ((int)(resources.GetObject("performanceTrackBar_.TabIndex")));
            this.performanceTrackBar_.Text = resources.GetString("performanceTrackBar_.Text");
            this.performanceTrackBar_.TickStyle = System.Windows.Forms.TickStyle.None;
            this.performanceTrackBar_.Value = 1;
            this.performanceTrackBar_.Visible = ((bool)(resources.GetObject("performanceTrackBar_.Visible")));
            this.performanceTrackBar_.Scroll += new System.EventHandler(this.performanceTrackBar__Scroll);
            // 
            // performanceLabel_
            // 
            this.performanceLabel_.AccessibleDescription = resources.GetString("performanceLabel_.AccessibleDescription");
            this.performanceLabel_.AccessibleName = resources.GetString("performanceLabel_.AccessibleName");
            this.performanceLabel_.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("performanceLabel_.Anchor")));
            this.performanceLabel_.AutoSize = ((bool)(resources.GetObject("performanceLabel_.AutoSize")));
            this.performanceLabel_.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("performanceLabel_.Dock")));
            this.performanceLabel_.Enabled = ((bool)(resources.GetObject("performanceLabel_.Enabled")));
            this.performanceLabel_.Font = ((System.Drawing.Font)(resources.GetObject("performanceLabel_.Font")));
            this.performanceLabel_.Image = ((System.Drawing.Image)(resources.GetObject("performanceLabel_.Image")));
            this.performanceLabel_.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("performanceLabel_.ImageAlign")));
            this.performanceLabel_.ImageIndex = ((int)(resources.GetObject("performanceLabel_.ImageIndex")));
            this.performanceLabel_.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("performanceLabel_.ImeMode")));
            this.performanceLabel_.Location = ((System.Drawing.Point)(resources.GetObject("performanceLabel_.Location")));
            this.performanceLabel_.Name = "performanceLabel_";
            this.performanceLabel_.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("performanceLabel_.RightToLeft")));
            this.performanceLabel_.Size = ((System.Drawing.Size)(resources.GetObject("performanceLabel_.Size")));
            this.performanceLabel_.TabIndex = ((int)(resources.GetObject("performanceLabel_.TabIndex")));
            this.performanceLabel_.Text = resources.GetString("performanceLabel_.Text");
            this.performanceLabel_.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("performanceLabel_.TextAlign")));
            this.performanceLabel_.Visible = ((bool)(resources.GetObject("performanceLabel_.Visible")));
            // 
            // transitionSpeedGroupBox_
            // 
            this.transitionSpeedGroupBox_.AccessibleDescription = resources.GetString("transitionSpeedGroupBox_.AccessibleDescription");
            this.transitionSpeedGroupBox_.AccessibleName = resources.GetString("transitionSpeedGroupBox_.AccessibleName");
            this.transitionSpeedGroupBox_.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("transitionSpeedGroupBox_.Anchor")));
            this.transitionSpeedGroupBox_.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("transitionSpeedGroupBox_.BackgroundImage")));
            this.transitionSpeedGroupBox_.Controls.Add(this.timeLabel_);
            this.transitionSpeedGroupBox_.Controls.Add(this.fastLabel_);
            this.transitionSpeedGroupBox_.Controls.Add(this.slowLabel_);
            this.transitionSpeedGroupBox_.Controls.Add(this.speedTrackBar_);
            this.transitionSpeedGroupBox_.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("transitionSpeedGroupBox_.Dock")));
            this.transitionSpeedGroupBox_.Enabled = ((bool)(resources.GetObject("transitionSpeedGroupBox_.Enabled")));
            this.transitionSpeedGroupBox_.Font = ((System.Drawing.Font)(resources.GetObject("transitionSpeedGroupBox_.Font")));
            this.transitionSpeedGroupBox_.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("transitionSpeedGroupBox_.ImeMode")));
            this.transitionSpeedGroupBox_.Location = ((System.Drawing.Point)(resources.GetObject("transitionSpeedGroupBox_.Location")));
            this.transitionSpeedGroupBox_.Name = "transitionSpeedGroupBox_";
            this.transitionSpeedGroupBox_.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("transitionSpeedGroupBox_.RightToLeft")));
            this.transitionSpeedGroupBox_.Size = ((System.Drawing.Size)(resources.GetObject("transitionSpeedGroupBox_.Size")));
            this.transitionSpeedGroupBox_.TabIndex = ((int)(resources.GetObject("transitionSpeedGroupBox_.TabIndex")));
            this.transitionSpeedGroupBox_.TabStop = false;
            this.transitionSpeedGroupBox_.Text = resources.GetString("transitionSpeedGroupBox_.Text");
            this.transitionSpeedGroupBox_.Visible = ((bool)(resources.GetObject("transitionSpeedGroupBox_.Visible")));
            // 
            // timeLabel_
            // 
            this.timeLabel_.AccessibleDescription = resources.GetString("timeLabel_.AccessibleDescription");
            this.timeLabel_.AccessibleName = resources.GetString("timeLabel_.AccessibleName");
            this.timeLabel_.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("timeLabel_.Anchor")));
            this.timeLabel_.AutoSize = ((bool)(resources.GetObject("timeLabel_.AutoSize")));
            this.timeLabel_.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("timeLabel_.Dock")));
            this.timeLabel_.Enabled = ((bool)(resources.GetObject("timeLabel_.Enabled")));
            this.timeLabel_.Font = ((System.Drawing.Font)(resources.GetObject("timeLabel_.Font")));
            this.timeLabel_.Image = ((System.Drawing.Image)(resources.GetObject("timeLabel_.Image")));
            this.timeLabel_.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("timeLabel_.ImageAlign")));
            this.timeLabel_.ImageIndex = ((int)(resources.GetObject("timeLabel_.ImageIndex")));
            this.timeLabel_.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("timeLabel_.ImeMode")));
            this.timeLabel_.Location = ((System.Drawing.Point)(resources.GetObject("timeLabel_.Location")));
            this.timeLabel_.Name = "timeLabel_";
            this.timeLabel_.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("timeLabel_.RightToLeft")));
            this.timeLabel_.Size = ((System.Drawing.Size)(resources.GetObject("timeLabel_.Size")));
            this.timeLabel_.TabIndex = ((int)(resources.GetObject("timeLabel_.TabIndex")));
            this.timeLabel_.Text = resources.GetString("timeLabel_.Text");
            this.timeLabel_.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("timeLabel_.TextAlign")));
            this.timeLabel_.Visible = ((bool)(resources.GetObject("timeLabel_.Visible")));
            // 
            // fastLabel_
            // 
            this.fastLabel_.AccessibleDescription = resources.GetString("fastLabel_.AccessibleDescription");
            this.fastLabel_.AccessibleName = resources.GetString("fastLabel_.AccessibleName");
            this.fastLabel_.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("fastLabel_.Anchor")));
            this.fastLabel_.AutoSize = ((bool)(resources.GetObject("fastLabel_.AutoSize")));
            this.fastLabel_.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("fastLabel_.Dock")));
            this.fastLabel_.Enabled = ((bool)(resources.GetObject("fastLabel_.Enabled")));
            this.fastLabel_.Font = ((System.Drawing.Font)(resources.GetObject("fastLabel_.Font")));
            this.fastLabel_.Image = ((System.Drawing.Image)(resources.GetObject("fastLabel_.Image")));
            this.fastLabel_.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("fastLabel_.ImageAlign")));
            this.fastLabel_.ImageIndex = ((int)(resources.GetObject("fastLabel_.ImageIndex")));
            this.fastLabel_.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("fastLabel_.ImeMode")));
            this.fastLabel_.Location = ((System.Drawing.Point)(resources.GetObject("fastLabel_.Location")));
            this.fastLabel_.Name = "fastLabel_";
            this.fastLabel_.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("fastLabel_.RightToLeft")));
            this.fastLabel_.Size = ((System.Drawing.Size)(resources.GetObject("fastLabel_.Size")));
            this.fastLabel_.TabIndex = ((int)(resources.GetObject("fastLabel_.TabIndex")));
            this.fastLabel_.Text = resources.GetString("fastLabel_.Text");
            this.fastLabel_.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("fastLabel_.TextAlign")));
            this.fastLabel_.Visible = ((bool)(resources.GetObject("fastLabel_.Visible")));
            // 
            // slowLabel_
            // 
            this.slowLabel_.AccessibleDescription = resources.GetString("slowLabel_.AccessibleDescription");
            this.slowLabel_.AccessibleName = resources.GetString("slowLabel_.AccessibleName");
            this.slowLabel_.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("slowLabel_.Anchor")));
            this.slowLabel_.AutoSize = ((bool)(resources.GetObject("slowLabel_.AutoSize")));
            this.slowLabel_.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("slowLabel_.Dock")));
            this.slowLabel_.Enabled = ((bool)(resources.GetObject("slowLabel_.Enabled")));
            this.slowLabel_.Font = ((System.Drawing.Font)(resources.GetObject("slowLabel_.Font")));
            this.slowLabel_.Image = ((System.Drawing.Image)(resources.GetObject("slowLabel_.Image")));
            this.slowLabel_.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("slowLabel_.ImageAlign")));
            this.slowLabel_.ImageIndex = ((int)(resources.GetObject("slowLabel_.ImageIndex")));
            this.slowLabel_.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("slowLabel_.ImeMode")));
            this.slowLabel_.Location = ((System.Drawing.Point)(resources.GetObject("slowLabel_.Location")));
            this.slowLabel_.Name = "slowLabel_";
            this.slowLabel_.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("slowLabel_.RightToLeft")));
            this.slowLabel_.Size = ((System.Drawing.Size)(resources.GetObject("slowLabel_.Size")));
            this.slowLabel_.TabIndex = ((int)(resources.GetObject("slowLabel_.TabIndex")));
            this.slowLabel_.Text = resources.GetString("slowLabel_.Text");
            this.slowLabel_.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("slowLabel_.TextAlign")));
            this.slowLabel_.Visible = ((bool)(resources.GetObject("slowLabel_.Visible")));
            // 
            // speedTrackBar_
            // 
            this.speedTrackBar_.AccessibleDescription = resources.GetString("speedTrackBar_.AccessibleDescription");
            this.speedTrackBar_.AccessibleName = resources.GetString("speedTrackBar_.AccessibleName");
            this.speedTrackBar_.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("speedTrackBar_.Anchor")));
            this.speedTrackBar_.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("speedTrackBar_.BackgroundImage")));
            this.speedTrackBar_.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("speedTrackBar_.Dock")));
            this.speedTrackBar_.Enabled = ((bool)(resources.GetObject("speedTrackBar_.Enabled")));
            this.speedTrackBar_.Font = ((System.Drawing.Font)(resources.GetObject("speedTrackBar_.Font")));
            this.speedTrackBar_.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("speedTrackBar_.ImeMode")));
            this.speedTrackBar_.LargeChange = 10;
            this.speedTrackBar_.Location = ((System.Drawing.Point)(resources.GetObject("speedTrackBar_.Location")));
            this.speedTrackBar_.Maximum = 500;
            this.speedTrackBar_.Name = "speedTrackBar_";
            this.speedTrackBar_.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("speedTrackBar_.Orientation")));
            this.speedTrackBar_.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("speedTrackBar_.RightToLeft")));
            this.speedTrackBar_.Size = ((System.Drawing.Size)(resources.GetObject("speedTrackBar_.Size")));
            this.speedTrackBar_.TabIndex = ((int)(resources.GetObject("speedTrackBar_.TabIndex")));
            this.speedTrackBar_.Text = resources.GetString("speedTrackBar_.Text");
            this.speedTrackBar_.TickStyle = System.Windows.Forms.TickStyle.None;
            this.speedTrackBar_.Visible = ((bool)(resources.GetObject("speedTrackBar_.Visible")));
            this.speedTrackBar_.Scroll += new System.EventHandler(this.speedTrackBar__Scroll);
            // 
            // enableDuringScriptsCheckBox_
            // 
            this.enableDuringScriptsCheckBox_.AccessibleDescription = resources.GetString("enableDuringScriptsCheckBox_.AccessibleDescription");
            this.enableDuringScriptsCheckBox_.AccessibleName = resources.GetString("enableDuringScriptsCheckBox_.AccessibleName");
            this.enableDuringScriptsCheckBox_.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("enableDuringScriptsCheckBox_.Anchor")));
            this.enableDuringScriptsCheckBox_.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("enableDuringScriptsCheckBox_.Appearance")));
            this.enableDuringScriptsCheckBox_.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("enableDuringScriptsCheckBox_.BackgroundImage")));
            this.enableDuringScriptsCheckBox_.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("enableDuringScriptsCheckBox_.CheckAlign")));
            this.enableDuringScriptsCheckBox_.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("enableDuringScriptsCheckBox_.Dock")));
            this.enableDuringScriptsCheckBox_.Enabled = ((bool)(resources.GetObject("enableDuringScriptsCheckBox_.Enabled")));
            this.enableDuringScriptsCheckBox_.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("enableDuringScriptsCheckBox_.FlatStyle")));
            this.enableDuringScriptsCheckBox_.Font = ((System.Drawing.Font)(resources.GetObject("enableDuringScriptsCheckBox_.Font")));
            this.enableDuringScriptsCheckBox_.Image = ((System.Drawing.Image)(resources.GetObject("enableDuringScriptsCheckBox_.Image")));
            this.enableDuringScriptsCheckBox_.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("enableDuringScriptsCheckBox_.ImageAlign")));
            this.enableDuringScriptsCheckBox_.ImageIndex = ((int)(resources.GetObject("enableDuringScriptsCheckBox_.ImageIndex")));
            this.enableDuringScriptsCheckBox_.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("enableDuringScriptsCheckBox_.ImeMode")));
            this.enableDuringScriptsCheckBox_.Location = ((System.Drawing.Point)(resources.GetObject("enableDuringScriptsCheckBox_.Location")));
            this.enableDuringScriptsCheckBox_.Name = "enableDuringScriptsCheckBox_";
            this.enableDuringScriptsCheckBox_.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("enableDuringScriptsCheckBox_.RightToLeft")));
            this.enableDuringScriptsCheckBox_.Size = ((System.Drawing.Size)(resources.GetObject("enableDuringScriptsCheckBox_.Size")));
            this.enableDuringScriptsCheckBox_.TabIndex = ((int)(resources.GetObject("enableDuringScriptsCheckBox_.TabIndex")));
            this.enableDuringScriptsCheckBox_.Text = resources.GetString("enableDuringScriptsCheckBox_.Text");
            this.enableDuringScriptsCheckBox_.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("enableDuringScriptsCheckBox_.TextAlign")));
            this.enableDuringScriptsCheckBox_.Visible = ((bool)(resources.GetObject("enableDuringScriptsCheckBox_.Visible")));
            this.enableDuringScriptsCheckBox_.CheckedChanged += new System.EventHandler(this.enableDuringScriptsCheckBox__CheckedChanged);
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.okButton_;
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.cancelButton_;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.enableDuringScriptsCheckBox_);
            this.Controls.Add(this.panel_);
            this.Controls.Add(this.okButton_);
            this.Controls.Add(this.cancelButton_);
            this.Controls.Add(this.helpButton_);
            this.Controls.Add(this.enable2dCheckBox_);
            this.Controls.Add(this.enable3dCheckBox_);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "OptionsForm";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Load += new System.EventHandler(this.OptionsForm_Load);
            this.panel_.ResumeLayout(false);
            this.performanceGroupBox_.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.performanceTrackBar_)).EndInit();
            this.transitionSpeedGroupBox_.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.speedTrackBar_)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Parses the text and checks it against an inclusive range, treating parse and overflow
        /// errors as invalid. With e set to null it only returns the result. With e given, an
        /// invalid value shows the "invalidfps" warning with min and max, cancels the focus change,
        /// and reselects the text so the user must correct it.
        /// </summary>
        private bool ValidateTextRange(System.Windows.Forms.TextBox tb, double min, double max,
                                       System.ComponentModel.CancelEventArgs e)
        {
            bool valid = false;

            try
            {
                double val = ResourceUtil.StringToDouble(tb.Text);
                if ((val >= min) && (val <= max))
                {
                    valid = true;
                }
            }
            catch (System.FormatException)
            {
            }
            catch (System.OverflowException)
            {
            }

            // The null check keeps the TextChanged path silent, so half-typed text raises no
            // message box.
            if (!valid && e != null)
            {
                string fmt = ResourceUtil.GetString(typeof(Commands), "invalidfps");
                string warningMessage = ResourceUtil.FormatInvariant(fmt, min, max);
                MessageBox.Show(warningMessage, HostApplicationServices.Current.Product,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                tb.Focus();
                tb.Select(0, tb.Text.Length);
            }

            return valid;
        }

        private void UpdateSpeedLabel()
        {
            timeLabel_.Text = ResourceUtil.FormatByLocale(typeof(OptionsForm),
                                                          "timeLabel_.Text",
                                                          timeMs_);
        }

        /// <summary>
        /// Copies the fields into the controls. The clamp comes first because TrackBar.Value
        /// rejects values outside Minimum..Maximum, so an fps_ of 45 becomes 30.
        /// </summary>
        private void UpdateUi()
        {
            if (fps_ < performanceTrackBar_.Minimum)
            {
                fps_ = performanceTrackBar_.Minimum;
            }

            if (fps_ > performanceTrackBar_.Maximum)
            {
                fps_ = performanceTrackBar_.Maximum;
            }

            enable2dCheckBox_.Checked = enable2d_;
            enable3dCheckBox_.Checked = enable3d_;
            enableDuringScriptsCheckBox_.Checked = enableDuringScripts_;
            // The cast truncates, but setting the text on the next line fires TextChanged, which
            // rounds. With fps_ at 12.7, the slider is first set to 12, then to 13, while the text
            // shows "12.7".
            performanceTrackBar_.Value = (int)fps_;
            fpsTextBox_.Text = ResourceUtil.FormatInvariant("{0:0.0}", fps_);
            // Integer division drops anything below 10 ms, so a timeMs_ of 375 puts the slider at
            // 37.
            speedTrackBar_.Value = (int)(timeMs_ / 10);
            UpdateSpeedLabel();
        }

        // Handle F1 directly, so that we can distinguish this from other forms.
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // Shows the help topic for this dialog; marking the key handled stops the base
                // class from processing F1 again.
                Application.InvokeHelp(null, "ViewTransitionsDialog");
                e.Handled = true;
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        private void OptionsForm_Load(object sender, System.EventArgs e)
        {
            // Stops the user from shrinking the dialog below its designed size.
            this.MinimumSize = this.Size;
            saveChanges_ = false;
            // The fields must be filled before UpdateUi runs, since UpdateUi reads them.
            MgdAcViewTransitions.GetSettings(ref enable2d_, ref enable3d_,
                                             ref enableDuringScripts_, ref timeMs_,
                                             ref fps_);
            UpdateUi();
        }

        private void OptionsForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (saveChanges_)
            {
                MgdAcViewTransitions.SetSettings(enable2d_, enable3d_, enableDuringScripts_, timeMs_, fps_);
            }
        }

        private void speedTrackBar__Scroll(object sender, System.EventArgs e)
        {
            // A slider value of 25 gives 250 ms. Only the label needs refreshing, so the
            // frame-rate controls are left alone.
            timeMs_ = (uint)(speedTrackBar_.Value * 10);
            UpdateSpeedLabel();
        }

        private void performanceTrackBar__Scroll(object sender, System.EventArgs e)
        {
            // The slider only gives whole numbers. UpdateUi then rewrites the text box, so a value
            // of 7 shows as "7.0".
            fps_ = performanceTrackBar_.Value;
            UpdateUi();
        }

        private void okButton__Click(object sender, System.EventArgs e)
        {
            saveChanges_ = true;
            this.Close();
        }

        private void cancelButton__Click(object sender, System.EventArgs e)
        {
            saveChanges_ = false;
            this.Close();
        }

        private void helpButton__Click(object sender, System.EventArgs e)
        {
            Application.InvokeHelp(null, "ViewTransitionsDialog");
        }

        private void enable3dCheckBox__CheckedChanged(object sender, System.EventArgs e)
        {
            enable3d_ = enable3dCheckBox_.Checked;
        }

        private void enable2dCheckBox__CheckedChanged(object sender, System.EventArgs e)
        {
            enable2d_ = enable2dCheckBox_.Checked;
        }

        private void enableDuringScriptsCheckBox__CheckedChanged(object sender, System.EventArgs e)
        {
            enableDuringScripts_ = enableDuringScriptsCheckBox_.Checked;
        }

        private void fpsTextBox__Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Rejects text outside the slider's range and keeps focus in the box until it is
            // fixed.
            ValidateTextRange(fpsTextBox_, performanceTrackBar_.Minimum, performanceTrackBar_.Maximum, e);
        }

        private void fpsTextBox__Validated(object sender, System.EventArgs e)
        {
            // Runs only when Validating did not cancel, so the text is known to parse and be in
            // range. The fractional value is kept in fps_.
            fps_ = ResourceUtil.StringToDouble(fpsTextBox_.Text);
            UpdateUi();
        }

        private void fpsTextBox__TextChanged(object sender, System.EventArgs e)
        {
            // Moves the slider live while typing, but only when the text is already valid and in
            // range; other text leaves the slider where it is.
            if (ValidateTextRange(fpsTextBox_, performanceTrackBar_.Minimum, performanceTrackBar_.Maximum, null))
            {
                double val = ResourceUtil.StringToDouble(fpsTextBox_.Text);
                // Adding 0.5 before the cast rounds to the nearest whole number, so 12.5 gives 13
                // and 12.4 gives 12.
                performanceTrackBar_.Value = (int)(val + 0.5);
            }
        }
    }
}
