using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.iLogic.Runtime
{
	[DesignerGenerated]
	public class GenericRadioButtonBox : Form
	{
		public GenericRadioButtonBox(string DialogTitle, string Prompt, string Button1Label, string Button2Label, bool ChooseButton1)
		{
			InitializeComponent();
			this.Text = DialogTitle;
			TextBox1.Text = Prompt;
			RadioButton1.Text = Button1Label;
			RadioButton2.Text = Button2Label;
			RadioButton1.Checked = ChooseButton1;
			RadioButton2.Checked = !ChooseButton1;
			RadioButton1.CheckedChanged += RadioButton1_CheckedChanged;
			RadioButton2.CheckedChanged += RadioButton2_CheckedChanged;
		}

		bool m_inChange = false;

		void RadioButton1_CheckedChanged(object sender, EventArgs e)
		{
			if (m_inChange == true)
				return;

			m_inChange = true;
			RadioButton2.Checked = !RadioButton1.Checked;
			m_inChange = false;
		}

		void RadioButton2_CheckedChanged(object sender, EventArgs e)
		{
			if (m_inChange == true)
				return;

			m_inChange = true;
			RadioButton1.Checked = !RadioButton2.Checked;
			m_inChange = false;
		}

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericRadioButtonBox));
			this.OK_Button = new System.Windows.Forms.Button();
			this.Label1 = new System.Windows.Forms.Label();
			this.TextBox1 = new System.Windows.Forms.TextBox();
			this.RadioButton1 = new System.Windows.Forms.RadioButton();
			this.RadioButton2 = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			//
			//OK_Button
			//
			resources.ApplyResources(this.OK_Button, "OK_Button");
			this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK_Button.Name = "OK_Button";
			//
			//Label1
			//
			resources.ApplyResources(this.Label1, "Label1");
			this.Label1.Name = "Label1";
			//
			//TextBox1
			//
			this.TextBox1.BackColor = System.Drawing.SystemColors.ControlDark;
			resources.ApplyResources(this.TextBox1, "TextBox1");
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.ReadOnly = true;
			//
			//RadioButton1
			//
			resources.ApplyResources(this.RadioButton1, "RadioButton1");
			this.RadioButton1.Checked = true;
			this.RadioButton1.Name = "RadioButton1";
			this.RadioButton1.TabStop = true;
			this.RadioButton1.UseVisualStyleBackColor = true;
			//
			//RadioButton2
			//
			resources.ApplyResources(this.RadioButton2, "RadioButton2");
			this.RadioButton2.Name = "RadioButton2";
			this.RadioButton2.UseVisualStyleBackColor = true;
			//
			//GenericRadioButtonBox
			//
			this.AcceptButton = this.OK_Button;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.RadioButton2);
			this.Controls.Add(this.RadioButton1);
			this.Controls.Add(this.TextBox1);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.OK_Button);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GenericRadioButtonBox";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		internal Button OK_Button;
		internal Label Label1;
		internal TextBox TextBox1;
		internal RadioButton RadioButton1;
		internal RadioButton RadioButton2;
	}
}
