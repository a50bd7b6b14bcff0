/*
 * Interference-checking dialog backed by an InterfereApplication object. UpdateControls fills the
 * count labels, and Next and Back step through the interference sets one at a time, highlighting
 * each set and optionally zooming to it. Zoom, pan and orbit buttons let the user change the view
 * while the dialog stays up. The shared currentIndex field tracks which set is highlighted, so
 * every handler unhighlights that set before it moves on. When the dialog closes with OK, the
 * erase-on-close and zoom choices are written back to the application.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Internal.Forms;
using Autodesk.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Interfere
{
    internal class InterfereForm : Form
    {

        /// <summary>
        /// Help context keys, each tied to one control through the help provider in the
        /// constructor.
        /// </summary>
        private const string HIDC_INTERFERE_ZOOM_BUTTON = "HIDC_INTERFERE_ZOOM_BUTTON";
        private const string HIDC_INTERFERE_PAN_BUTTON = "HIDC_INTERFERE_PAN_BUTTON";
        private const string HIDC_INTERFERE_ORBIT_BUTTON = "HIDC_INTERFERE_ORBIT_BUTTON";
        private const string HIDC_INTERFERE_HELP_BUTTON = "HIDC_INTERFERE_HELP_BUTTON";
        private const string HIDC_INTERFERE_NEXT_BUTTON = "HIDC_INTERFERE_NEXT_BUTTON";
        private const string HIDC_INTERFERE_CLOSE_BUTTON = "HIDC_INTERFERE_CLOSE_BUTTON";
        private const string HIDC_INTERFERE_BACK_BUTTON = "HIDC_INTERFERE_BACK_BUTTON";

        private const string HIDC_INTERFERE_ERASEONCLOSE_CHKBOX = "HIDC_INTERFERE_ERASEONCLOSE_CHKBOX";
        private const string HIDC_INTERFERE_FIRSTCOUNT_TEXTBOX = "HIDC_INTERFERE_FIRSTCOUNT_TEXTBOX";
        private const string HIDC_INTERFERE_RESULTSCOUNT_TEXTBOX = "HIDC_INTERFERE_RESULTSCOUNT_TEXTBOX";
        private const string HIDC_INTERFERE_SECONDCOUNT_TEXTBOX = "HIDC_INTERFERE_SECONDCOUNT_TEXTBOX";
        private const string HIDC_INTERFERE_COMPAREDOBJECTS_GROUPBOX = "HIDC_INTERFERE_COMPAREDOBJECTS_GROUPBOX";
        private const string HIDC_INTERFERE_OBJECTSCOMPARED_LABEL = "HIDC_INTERFERE_OBJECTSCOMPARED_LABEL";
        private const string HIDC_INTERFERE_ZOOM_CHECKBOX= "HIDC_INTERFERE_ZOOM_CHECKBOX";
        private IContainer components;

        private Panel panelContainerAll;
        private ImageList imageList1;
        private Panel panelLeft;
        private GroupBox comparedObjectsGroupBox;
        private Label labelResults;
        private Label labelSecondSet;
        private Label labelFirstSet;
        private Panel panelRight;
        private GroupBox groupBox1;
        private Label labelCurrentIndex;
        private Button btNext;
        private Button btBack;
        private Button buttonPan;
        private Button buttonOrbit;
        private Button buttonZoom;
        /// <summary>
        /// Holds the interference results, selection sets and settings that this dialog reads and
        /// writes.
        /// </summary>
        private InterfereApplication thisApp;
        /// <summary>
        /// A value from 0 to Count-1 is a highlighted set; any other value means none. -2 is the
        /// start: Next turns it into -1 and then 0, while Back turns it into -3 and then wraps to
        /// the last set. -1 and Count mark the zoom-to-all stop.
        /// </summary>
        private int currentIndex = -2;
        private Autodesk.AutoCAD.Internal.Forms.HelpProvider interfereHelpProvider;
        private Panel panelTop;
        private Label objectsComparedLabel;
        private Panel panelBottom;
        private CheckBox chkEraseOnClose;
        private Label labelResultsCount;
        private Label labelSecondCount;
        private CheckBox zoomCheckBox;
        private System.Windows.Forms.Button btnHelp;
        private Button btClose;
        private Label labelFirstCount;



        /// <summary>
        /// InitializeComponent must run first so the controls exist before they are registered with
        /// the help provider.
        /// </summary>
        internal InterfereForm(InterfereApplication theApp)
        {
            this.thisApp = theApp;
            this.InitializeComponent();
            imageList1.EnableAutoScale(this);

            // Initialize help.
            this.interfereHelpProvider = new Autodesk.AutoCAD.Internal.Forms.HelpProvider();
            this.interfereHelpProvider.HelpPrefix = "INTF";
            this.interfereHelpProvider.HelpTopic = "InterferenceCheckingDialog";

            this.interfereHelpProvider.Add(buttonZoom, HIDC_INTERFERE_ZOOM_BUTTON);
            this.interfereHelpProvider.Add(buttonPan, HIDC_INTERFERE_PAN_BUTTON);
            this.interfereHelpProvider.Add(buttonOrbit, HIDC_INTERFERE_ORBIT_BUTTON);
            this.interfereHelpProvider.Add(btNext, HIDC_INTERFERE_NEXT_BUTTON);
            this.interfereHelpProvider.Add(btBack, HIDC_INTERFERE_BACK_BUTTON);
            this.interfereHelpProvider.Add(btClose, HIDC_INTERFERE_CLOSE_BUTTON);
            this.interfereHelpProvider.Add(btnHelp, HIDC_INTERFERE_HELP_BUTTON);
            this.interfereHelpProvider.Add(chkEraseOnClose, HIDC_INTERFERE_ERASEONCLOSE_CHKBOX);
            this.interfereHelpProvider.Add(labelFirstCount, HIDC_INTERFERE_FIRSTCOUNT_TEXTBOX);
            this.interfereHelpProvider.Add(labelSecondCount, HIDC_INTERFERE_SECONDCOUNT_TEXTBOX);
            this.interfereHelpProvider.Add(labelResultsCount, HIDC_INTERFERE_RESULTSCOUNT_TEXTBOX);
            this.interfereHelpProvider.Add(comparedObjectsGroupBox, HIDC_INTERFERE_COMPAREDOBJECTS_GROUPBOX);
            this.interfereHelpProvider.Add(objectsComparedLabel, HIDC_INTERFERE_OBJECTSCOMPARED_LABEL);
            this.interfereHelpProvider.Add(zoomCheckBox, HIDC_INTERFERE_ZOOM_CHECKBOX);
            // Tooltips for the view buttons come from the form's own resources and are set through
            // the help provider.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InterfereForm));
            this.interfereHelpProvider.SetToolTip(buttonPan, resources.GetString("buttonPan.ToolTip"));
            this.interfereHelpProvider.SetToolTip(buttonOrbit, resources.GetString("buttonOrbit.ToolTip"));
            this.interfereHelpProvider.SetToolTip(buttonZoom, resources.GetString("buttonZoom.ToolTip"));
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }


        /// <summary>
        /// The first two labels count how many ids in each selection set interfere. The two
        /// parameters only feed the objects-compared sentence.
        /// </summary>
        internal void UpdateControls(int SelectionSetOneCount, int SelectionSetTwoCount)
        {
            labelFirstCount.Text = thisApp.CountInterferingIdsInSet(thisApp.FirstSelectionSet).ToString();
            labelSecondCount.Text = thisApp.CountInterferingIdsInSet(thisApp.SecondSelectionSet).ToString();
            labelResultsCount.Text = thisApp.InterferenceSets.Count.ToString();
            objectsComparedLabel.Text = Util.ObjectsComparedString(SelectionSetOneCount, SelectionSetTwoCount);
            this.labelCurrentIndex.Hide();
            zoomCheckBox.Checked = thisApp.GuiZoom;
        }


        /// <summary>
        /// Escape goes through the hidden dummy Cancel button, so it keeps the stored settings
        /// unchanged.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // we don't want to change any settings if we're cancelling.
            if (this.DialogResult == DialogResult.OK)
            {
                thisApp.EraseInterferenceObjects = chkEraseOnClose.Checked;
                thisApp.GuiZoom = zoomCheckBox.Checked;
            }

            // Removes the highlight of the set still shown so nothing stays highlighted after
            // closing.
            if ((currentIndex >= 0) && (currentIndex < thisApp.InterferenceSets.Count))
            {
                thisApp.UnHighlightCurrentSet(currentIndex);
            }

            base.OnClosed(e);
        }


        /// <summary>
        /// btnDummyCancel is transparent and has no tab stop; it exists only to be the form's
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Button btnDummyCancel;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InterfereForm));
            panelContainerAll = new Panel();
            btnHelp = new System.Windows.Forms.Button();
            btClose = new Button();
            panelBottom = new Panel();
            chkEraseOnClose = new CheckBox();
            panelTop = new Panel();
            objectsComparedLabel = new Label();
            panelRight = new Panel();
            buttonPan = new Button();
            imageList1 = new ImageList(components);
            buttonOrbit = new Button();
            groupBox1 = new GroupBox();
            zoomCheckBox = new CheckBox();
            labelCurrentIndex = new Label();
            btNext = new Button();
            btBack = new Button();
            buttonZoom = new Button();
            panelLeft = new Panel();
            comparedObjectsGroupBox = new GroupBox();
            labelFirstCount = new Label();
            labelSecondCount = new Label();
            labelResultsCount = new Label();
            labelResults = new Label();
            labelSecondSet = new Label();
            labelFirstSet = new Label();
            btnDummyCancel = new System.Windows.Forms.Button();
            panelContainerAll.SuspendLayout();
            panelBottom.SuspendLayout();
            panelTop.SuspendLayout();
            panelRight.SuspendLayout();
            groupBox1.SuspendLayout();
            panelLeft.SuspendLayout();
            comparedObjectsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDummyCancel
            // 
            btnDummyCancel.BackColor = System.Drawing.Color.Transparent;
            btnDummyCancel.DialogResult = DialogResult.Cancel;
            btnDummyCancel.ForeColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(btnDummyCancel, "btnDummyCancel");
            btnDummyCancel.Name = "btnDummyCancel";
            btnDummyCancel.TabStop = false;
            btnDummyCancel.UseVisualStyleBackColor = false;
            // 
            // panelContainerAll
            // 
            resources.ApplyResources(panelContainerAll, "panelContainerAll");
            panelContainerAll.Controls.Add(btnDummyCancel);
            panelContainerAll.Controls.Add(btnHelp);
            panelContainerAll.Controls.Add(btClose);
            panelContainerAll.Controls.Add(panelBottom);
            panelContainerAll.Controls.Add(panelTop);
            panelContainerAll.Controls.Add(panelRight);
            panelContainerAll.Controls.Add(panelLeft);
            panelContainerAll.Name = "panelContainerAll";
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btClose
            // 
            resources.ApplyResources(btClose, "btClose");
            btClose.DialogResult = DialogResult.OK;
            btClose.Name = "btClose";
            // 
            // panelBottom
            // 
            resources.ApplyResources(panelBottom, "panelBottom");
            panelBottom.Controls.Add(chkEraseOnClose);
            panelBottom.Name = "panelBottom";
            // 
            // chkEraseOnClose
            // 
            resources.ApplyResources(chkEraseOnClose, "chkEraseOnClose");
            chkEraseOnClose.Checked = true;
            chkEraseOnClose.CheckState = CheckState.Checked;
            chkEraseOnClose.Name = "chkEraseOnClose";
            // 
            // panelTop
            // 
            panelTop.Controls.Add(objectsComparedLabel);
            resources.ApplyResources(panelTop, "panelTop");
            panelTop.Name = "panelTop";
            // 
            // objectsComparedLabel
            // 
            resources.ApplyResources(objectsComparedLabel, "objectsComparedLabel");
            objectsComparedLabel.Name = "objectsComparedLabel";
            // 
            // panelRight
            // 
            resources.ApplyResources(panelRight, "panelRight");
            panelRight.Controls.Add(buttonPan);
            panelRight.Controls.Add(buttonOrbit);
            panelRight.Controls.Add(groupBox1);
            panelRight.Controls.Add(buttonZoom);
            panelRight.Name = "panelRight";
            // 
            // buttonPan
            // 
            resources.ApplyResources(buttonPan, "buttonPan");
            buttonPan.ImageList = imageList1;
            buttonPan.Name = "buttonPan";
            buttonPan.Click += new EventHandler(buttonPan_Click);
            // 
            // imageList1
            // 
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "");
            imageList1.Images.SetKeyName(1, "");
            imageList1.Images.SetKeyName(2, "");
            // 
            // buttonOrbit
            // 
            resources.ApplyResources(buttonOrbit, "buttonOrbit");
            buttonOrbit.ImageList = imageList1;
            buttonOrbit.Name = "buttonOrbit";
            buttonOrbit.Click += new EventHandler(buttonOrbit_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(zoomCheckBox);
            groupBox1.Controls.Add(labelCurrentIndex);
            groupBox1.Controls.Add(btNext);
            groupBox1.Controls.Add(btBack);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // zoomCheckBox
            // 
            zoomCheckBox.Checked = true;
            zoomCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(zoomCheckBox, "zoomCheckBox");
            zoomCheckBox.Name = "zoomCheckBox";
            zoomCheckBox.UseVisualStyleBackColor = true;
            // 
            // labelCurrentIndex
            // 
            resources.ApplyResources(labelCurrentIndex, "labelCurrentIndex");
            labelCurrentIndex.Name = "labelCurrentIndex";
            // 
            // btNext
            // 
            resources.ApplyResources(btNext, "btNext");
            btNext.Name = "btNext";
            btNext.Click += new EventHandler(btNext_Click);
            // 
            // btBack
            // 
            resources.ApplyResources(btBack, "btBack");
            btBack.Name = "btBack";
            btBack.Click += new EventHandler(btBack_Click);
            // 
            // buttonZoom
            // 
            resources.ApplyResources(buttonZoom, "buttonZoom");
            buttonZoom.ImageList = imageList1;
            buttonZoom.Name = "buttonZoom";
            buttonZoom.Click += new EventHandler(buttonZoom_Click);
            // 
            // panelLeft
            // 
            panelLeft.Controls.Add(comparedObjectsGroupBox);
            resources.ApplyResources(panelLeft, "panelLeft");
            panelLeft.Name = "panelLeft";
            // 
            // comparedObjectsGroupBox
            // 
            resources.ApplyResources(comparedObjectsGroupBox, "comparedObjectsGroupBox");
            comparedObjectsGroupBox.Controls.Add(labelFirstCount);
            comparedObjectsGroupBox.Controls.Add(labelSecondCount);
            comparedObjectsGroupBox.Controls.Add(labelResultsCount);
            comparedObjectsGroupBox.Controls.Add(labelResults);
            comparedObjectsGroupBox.Controls.Add(labelSecondSet);
            comparedObjectsGroupBox.Controls.Add(labelFirstSet);
            comparedObjectsGroupBox.Name = "comparedObjectsGroupBox";
            comparedObjectsGroupBox.TabStop = false;
            // 
            // labelFirstCount
            // 
            resources.ApplyResources(labelFirstCount, "labelFirstCount");
            labelFirstCount.Name = "labelFirstCount";
            // 
            // labelSecondCount
            // 
            resources.ApplyResources(labelSecondCount, "labelSecondCount");
            labelSecondCount.Name = "labelSecondCount";
            // 
            // labelResultsCount
            // 
            resources.ApplyResources(labelResultsCount, "labelResultsCount");
            labelResultsCount.Name = "labelResultsCount";
            // 
            // labelResults
            // 
            resources.ApplyResources(labelResults, "labelResults");
            labelResults.BackColor = System.Drawing.SystemColors.Control;
            labelResults.Name = "labelResults";
            // 
            // labelSecondSet
            // 
            resources.ApplyResources(labelSecondSet, "labelSecondSet");
            labelSecondSet.BackColor = System.Drawing.SystemColors.Control;
            labelSecondSet.Name = "labelSecondSet";
            // 
            // labelFirstSet
            // 
            resources.ApplyResources(labelFirstSet, "labelFirstSet");
            labelFirstSet.BackColor = System.Drawing.SystemColors.Control;
            labelFirstSet.Name = "labelFirstSet";
            // 
            // InterfereForm
            // 
            this.AcceptButton = btClose;
            resources.ApplyResources(this, "$this");
            this.CancelButton = btnDummyCancel;
            this.Controls.Add(panelContainerAll);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InterfereForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            Autodesk.Windows.Forms.FormExtensions.EnableDefaultAutoScale(this, AutoScaleMode.Dpi, true);
            panelContainerAll.ResumeLayout(false);
            panelBottom.ResumeLayout(false);
            panelTop.ResumeLayout(false);
            panelTop.PerformLayout();
            panelRight.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            panelLeft.ResumeLayout(false);
            comparedObjectsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Moves forward and cycles. With 3 sets and zoom checked, index 2 becomes 3, which equals
        /// Count, so all objects are zoomed and the index is parked at -1; the next click gives 0.
        /// With zoom unchecked, 3 wraps straight to 0.
        /// </summary>
        private void btNext_Click(object sender, EventArgs e)
        {
            if ((currentIndex >= 0) && (currentIndex < thisApp.InterferenceSets.Count))
                thisApp.UnHighlightCurrentSet(currentIndex);

            currentIndex++;

            if ((currentIndex == thisApp.InterferenceSets.Count) && zoomCheckBox.Checked)
            {
                thisApp.ZoomToAllInterferingObjectExtents();
                currentIndex = -1;
                labelCurrentIndex.Hide();
            }
            else
            {
                // Brings any out-of-range index back to the first set.
                forceIndexInRange(0);
                labelCurrentIndex.Show();

                thisApp.IdentifyInterference(currentIndex, thisApp.HighlightPairs, zoomCheckBox.Checked);
                // Shown one-based, so index 0 of 3 sets displays 1 and 3.
                labelCurrentIndex.Text = string.Format(LocalResources.GetString("IDS_INTERFERE_CURZOOM_IDX"),
                    currentIndex + 1, thisApp.InterferenceSets.Count);
            }
        }


        /// <summary>
        /// Mirror of btNext_Click. At index 0 with zoom checked, -1 zooms to all objects and parks
        /// the index at Count, so the next Back lands on the last set.
        /// </summary>
        private void btBack_Click(object sender, EventArgs e)
        {
            if ((currentIndex >= 0) && (currentIndex < thisApp.InterferenceSets.Count))
                thisApp.UnHighlightCurrentSet(currentIndex);

            currentIndex--;
            if ((currentIndex == -1) && zoomCheckBox.Checked)
            {
                thisApp.ZoomToAllInterferingObjectExtents();
                currentIndex = thisApp.InterferenceSets.Count;
                labelCurrentIndex.Hide();
            }
            else
            {
                // Defaults to the last set; with no sets the default is invalid and the index
                // falls back to 0.
                forceIndexInRange(thisApp.InterferenceSets.Count - 1);
                labelCurrentIndex.Show();

                thisApp.IdentifyInterference(currentIndex, thisApp.HighlightPairs, zoomCheckBox.Checked);
                labelCurrentIndex.Text = string.Format(LocalResources.GetString("IDS_INTERFERE_CURZOOM_IDX"),
                    currentIndex + 1, thisApp.InterferenceSets.Count);
            }
        }


        /// <summary>
        /// Passes each scale factor on to OnScaleControl after the normal control scaling.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            this.OnScaleControl(factor);
        }


        /// <summary>
        /// Leaves an in-range index alone. Otherwise it uses defaultValue if that is a valid index,
        /// else 0. With zero sets, any out-of-range index ends at 0.
        /// </summary>
        private void forceIndexInRange(int defaultValue)
        {
            if ((currentIndex < 0) || (currentIndex >= thisApp.InterferenceSets.Count))
            {
                if ((defaultValue < 0) || (defaultValue >= thisApp.InterferenceSets.Count))
                    currentIndex = 0;
                else
                    currentIndex = defaultValue;
            }
        }


        /// <summary>
        /// Each view tool first drops the current highlight, then runs its command in a
        /// user-interaction scope on the active document's editor, tied to this form.
        /// </summary>
        private void buttonZoom_Click(object sender, EventArgs e)
        {
            if ((currentIndex >= 0) && (currentIndex < thisApp.InterferenceSets.Count))
                thisApp.UnHighlightCurrentSet(currentIndex);

            Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            using (EditorExtension.StartUserInteraction(ed, this))
                Autodesk.AutoCAD.Internal.Utils.Zoom();
        }

        private void buttonPan_Click(object sender, EventArgs e)
        {
            if ((currentIndex >= 0) && (currentIndex < thisApp.InterferenceSets.Count))
                thisApp.UnHighlightCurrentSet(currentIndex);

            Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            ed.UpdateScreen();
            using (EditorExtension.StartUserInteraction(ed, this))
                Autodesk.AutoCAD.Internal.Utils.Pan();
        }

        private void buttonOrbit_Click(object sender, EventArgs e)
        {
            if ((currentIndex >= 0) && (currentIndex < thisApp.InterferenceSets.Count))
                thisApp.UnHighlightCurrentSet(currentIndex);

            Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            using (EditorExtension.StartUserInteraction(ed, this))
            {
                // The dialog is hidden before the orbit command starts.
                Hide();
                ed.UpdateScreen();
                Autodesk.AutoCAD.Internal.Utils.Orbit();
            }
        }

        /// <summary>
        /// Opens the dialog's help topic.
        /// </summary>
        private void btnHelp_Click(System.Object sender, System.EventArgs e)
        {
            this.interfereHelpProvider.InvokeHelp("InterferenceCheckingDialog");
        }
    }
}
