/*
 * Collects the name, value, type and palette visibility for a new user parameter. It pre-fills a
 * unique name built from "user" and a distance of 1.0 formatted as text. When the dialog closes
 * with OK, it creates the parameter through AcAeNetServices.CreateParameter. A null id cancels the
 * close, so the dialog stays open until creation succeeds or the user cancels. As a result, after
 * an OK result ParameterId holds the created parameter.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
    public partial class NewParameterDialog : Form
    {
        public NewParameterDialog()
        {
            InitializeComponent();

            this.textBox1.Text = AcAeNetServices.GenerateUniqueVariableName("user");
            this.textBox2.Text = Converter.DistanceToString(1.0);
            this.textBox2.SelectAll();
            this.textBox2.Focus();

            // The combo box holds the enum values themselves, which the closing handler casts
            // back; SelectedIndex 0 makes Real the default.
            this.mTypeComboBox.Items.Add(AcAeNetServices.UserParameterType.Real);
            this.mTypeComboBox.Items.Add(AcAeNetServices.UserParameterType.Integer);
            this.mTypeComboBox.Items.Add(AcAeNetServices.UserParameterType.Angular);
            this.mTypeComboBox.Items.Add(AcAeNetServices.UserParameterType.Distance);
            this.mTypeComboBox.Items.Add(AcAeNetServices.UserParameterType.Area);
            this.mTypeComboBox.Items.Add(AcAeNetServices.UserParameterType.Volume);
            this.mTypeComboBox.SelectedIndex = 0;

            mHelpProvider.HelpTopic = "NewParameterDialog";
            mHelpProvider.Add(textBox1, NewParameterDialog.HIDC_NEWPARAMDIALOG_NAME);
            mHelpProvider.Add(textBox2, NewParameterDialog.HIDC_NEWPARAMDIALOG_VALUE);
            mHelpProvider.Add(checkBox1, NewParameterDialog.HID_NEWPARAMDIALOG_DISPLAYINPROPERTIES);
            mHelpProvider.Add(mTypeComboBox, NewParameterDialog.HIDC_NEWPARAMDIALOG_TYPE);
        }

        
        private void TypeComboBox_Format(object sender, ListControlConvertEventArgs e)
        {
            try
            {
                // Looks up "UserParameterType.<value>", such as "UserParameterType.Real". If the
                // lookup throws, e.Value is left as is and the enum's own text is shown.
                e.Value = LocalResources.GetString(string.Format("UserParameterType.{0}", e.Value.ToString()));
            }
            catch { }
        }

        private void NewParameterDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                // The selected item is cast straight to the enum, relying on the combo box holding
                // only enum values and always having a selection.
                this.mParamId = AcAeNetServices.CreateParameter(this.ParameterName, this.ParameterValue, (AcAeNetServices.UserParameterType)this.mTypeComboBox.SelectedItem, this.checkBox1.Checked);
                if (this.mParamId.IsNull)
                {
                    // Keeps the dialog open so the user can correct the input; mParamId stays null
                    // until a later OK succeeds.
                    e.Cancel = true;
                }
            }
        }

        private void mHelpBtn_Click(object sender, EventArgs e)
        {
            mHelpProvider.InvokeHelp();
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            // After the base scaling, the container extensions get the same factor so custom
            // controls scale with the form.
            Autodesk.Windows.Forms.ContainerExtensions.OnScaleControl(this, factor);
        }

        public string ParameterName
        {
            get
            {
                return this.textBox1.Text;
            }
        }

        public string ParameterValue
        {
            get
            {
                return this.textBox2.Text;
            }
        }

        public ObjectId ParameterId
        {
            get
            {
                return this.mParamId;
            }
        }

        /// <summary>
        /// Reads the checkbox live, so the value is the same one passed to CreateParameter when OK
        /// was pressed.
        /// </summary>
        public bool ShowInPalatte
        {
            get
            {
                return this.checkBox1.Checked;
            }
        }

        private ObjectId mParamId;
    }
}
