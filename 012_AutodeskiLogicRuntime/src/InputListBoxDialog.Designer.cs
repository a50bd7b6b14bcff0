using Autodesk.iLogic.Runtime.Resources;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
namespace Autodesk.iLogic.Runtime
{
	[DesignerGenerated]
	public class InputListBoxDialog : Form
	{
		private System.Collections.IEnumerable ListItems;
		private object DefaultValue;

		public InputListBoxDialog(string DialogTitle, string ListName, string Instructions, System.Collections.IEnumerable items, object defaultValue)
		{
			InitializeComponent();
			this.Text = DialogTitle;
			this.RichTextBox1.Text = Instructions;
			this.ListItems = items;
			this.DefaultValue = defaultValue;
			this.Label1.Text = ListName;
		}

		// This version of constructor includes width and height parameters
		// specifying the wanted width and height of the dialog. The dialog will only
		// use these values if they are larger than the minimum dialog dimensions
		// and maximum auto-calculated dialog dimensions
		public InputListBoxDialog(string DialogTitle, string ListName, string Instructions, System.Collections.IEnumerable items, Object defaultValue, int width, int height) : this(DialogTitle, ListName, Instructions, items, defaultValue)
		{
			heightWanted = height;
			widthWanted = width;
		}

		public object ChosenItem
		{
			get { return ListBox1.SelectedItem; }
		}

		int heightWanted;
		int widthWanted;
		const int MaximumAutoWidth = 1000;

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			if (ListItems == null)
			{
				return;
			}

			// Adjust for high-res monitors.
			Autodesk.iLogic.Runtime.DpiConverter dpiConverter = new DpiConverter(this);
			widthWanted = dpiConverter.DipToPixelsInX(widthWanted);
			heightWanted = dpiConverter.DipToPixelsInY(heightWanted);

			// Just loaded. Adapt the size.
			bool fSized = false;
			if (widthWanted > (MinimumSize.Width))
			{
				this.Width = widthWanted;
				fSized = true;
			}
			if (heightWanted > (MinimumSize.Height))
			{
				this.Height = heightWanted;
			}

			foreach (var item in ListItems)
			{
				ListBox1.Items.Add(item);
			}

			// Adjust the listbox width
			if (fSized == false)
			{
				AdjustListBoxWidth();
			}

			if (DefaultValue != null)
			{
				string strDefault = DefaultValue.ToString();
				if (ListBox1.Items.Contains(strDefault))
				{
					ListBox1.SelectedItem = strDefault;
				}
				else
				{
					double dblTargetValue = 0;
					try
					{
						dblTargetValue = Convert.ToDouble(DefaultValue);
						foreach (var item in ListBox1.Items)
						{
							double dblValue = Convert.ToDouble(item);
							if (Math.Abs(dblTargetValue - dblValue) < 0.000001)
							{
								ListBox1.SelectedItem = item;
								break;
							}
						}
					}
					catch
					{
					}
				}
			}
		}

		private void AdjustListBoxWidth()
		{
			// Resize the width of the list box control to fit the width of the widest string.
			if (ListBox1.Items.Count == 0)
			{
				return;
			}

			float maxWidth = 0;

			int iWidth;
			using (var g = ListBox1.CreateGraphics())
			{
				foreach (var item in ListBox1.Items)
				{
					String itemString = item.ToString();
					var sizeF = g.MeasureString(itemString, ListBox1.Font);
					if (sizeF.Width > maxWidth)
					{
						maxWidth = sizeF.Width;
					}
				}
			}

			// The 16 is compensation for the scroll control.
			iWidth = (int)maxWidth + 16;
			iWidth = Math.Max(iWidth, ListBox1.MinimumSize.Width);
			ListBox1.Width = Math.Min(iWidth, MaximumAutoWidth);
		}

		private void OnTextboxContentsResized(object sender, ContentsResizedEventArgs e)
		{
			RichTextBox rtc = (RichTextBox)sender;
			rtc.Height = e.NewRectangle.Height + 5;
		}

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputListBoxDialog));
			this.OK_Button = new System.Windows.Forms.Button();
			this.ListBox1 = new System.Windows.Forms.ListBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.RichTextBox1 = new System.Windows.Forms.RichTextBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			//
			//OK_Button
			//
			resources.ApplyResources(this.OK_Button, "OK_Button");
			this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK_Button.Name = "OK_Button";
			//
			//ListBox1
			//
			resources.ApplyResources(this.ListBox1, "ListBox1");
			this.ListBox1.FormattingEnabled = true;
			this.ListBox1.Name = "ListBox1";
			//
			//Label1
			//
			resources.ApplyResources(this.Label1, "Label1");
			this.Label1.Name = "Label1";
			//
			//Label2
			//
			resources.ApplyResources(this.Label2, "Label2");
			this.Label2.Name = "Label2";
			//
			//RichTextBox1
			//
			this.RichTextBox1.BackColor = System.Drawing.SystemColors.ControlDark;
			resources.ApplyResources(this.RichTextBox1, "RichTextBox1");
			this.RichTextBox1.Name = "RichTextBox1";
			this.RichTextBox1.ReadOnly = true;
			this.RichTextBox1.TabStop = false;
			this.RichTextBox1.ContentsResized += new System.Windows.Forms.ContentsResizedEventHandler(this.OnTextboxContentsResized);
			//
			//tableLayoutPanel1
			//
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.Label1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.OK_Button, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.ListBox1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.RichTextBox1, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.Label2, 0, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			//
			//InputListBoxDialog
			//
			this.AcceptButton = this.OK_Button;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.tableLayoutPanel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InputListBoxDialog";
			this.ShowInTaskbar = false;
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		internal Button OK_Button;
		internal ListBox ListBox1;
		internal Label Label1;
		internal Label Label2;
		internal RichTextBox RichTextBox1;
		private TableLayoutPanel tableLayoutPanel1;
	}
}
