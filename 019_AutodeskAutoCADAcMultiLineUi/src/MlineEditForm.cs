using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.Internal;

namespace Autodesk.AutoCAD.AcMultiLineUi
{
  /// <summary>
  /// The MLEDIT dialog: offers the multiline edit tools and gives the chosen one as Selection
  /// (None when the dialog is cancelled).
  /// </summary>
  public class MlineEditForm : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Label toolsLabel_;
    private System.Windows.Forms.ListBox toolsListBox_;
    private System.Windows.Forms.Button okButton_;
    private System.Windows.Forms.Button cancelButton_;
    private System.Windows.Forms.Button helpButton_;

    private MlinesMgdServices.CommandCode selection_ = MlinesMgdServices.CommandCode.None;

    public MlineEditForm()
    {
      InitializeComponent();
      foreach (MlinesMgdServices.CommandCode code in Enum.GetValues(typeof(MlinesMgdServices.CommandCode)))
      {
        if (code != MlinesMgdServices.CommandCode.None)
          toolsListBox_.Items.Add(code);
      }
    }

    /// <summary>
    /// The tool chosen with OK; None when the dialog was closed otherwise.
    /// </summary>
    public MlinesMgdServices.CommandCode Selection
    {
      get { return selection_; }
    }

    private void okButton__Click(object sender, EventArgs e)
    {
      if (toolsListBox_.SelectedItem != null)
        selection_ = (MlinesMgdServices.CommandCode)toolsListBox_.SelectedItem;
    }

    private void toolsListBox__DoubleClick(object sender, EventArgs e)
    {
      okButton_.PerformClick();
    }

    private void helpButton__Click(object sender, EventArgs e)
    {
      HelpUtil.InvokeMleditHelp();
    }

    private void InitializeComponent()
    {
      this.toolsLabel_ = new System.Windows.Forms.Label();
      this.toolsListBox_ = new System.Windows.Forms.ListBox();
      this.okButton_ = new System.Windows.Forms.Button();
      this.cancelButton_ = new System.Windows.Forms.Button();
      this.helpButton_ = new System.Windows.Forms.Button();
      this.SuspendLayout();

      this.toolsLabel_.Location = new System.Drawing.Point(12, 9);
      this.toolsLabel_.Name = "toolsLabel_";
      this.toolsLabel_.Size = new System.Drawing.Size(260, 16);
      this.toolsLabel_.Text = "Pick a tool and then OK to edit multilines:";

      this.toolsListBox_.Location = new System.Drawing.Point(12, 28);
      this.toolsListBox_.Name = "toolsListBox_";
      this.toolsListBox_.Size = new System.Drawing.Size(260, 173);
      this.toolsListBox_.TabIndex = 0;
      this.toolsListBox_.DoubleClick += new System.EventHandler(this.toolsListBox__DoubleClick);

      this.okButton_.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okButton_.Location = new System.Drawing.Point(30, 212);
      this.okButton_.Name = "okButton_";
      this.okButton_.Size = new System.Drawing.Size(75, 23);
      this.okButton_.TabIndex = 1;
      this.okButton_.Text = "OK";
      this.okButton_.Click += new System.EventHandler(this.okButton__Click);

      this.cancelButton_.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton_.Location = new System.Drawing.Point(113, 212);
      this.cancelButton_.Name = "cancelButton_";
      this.cancelButton_.Size = new System.Drawing.Size(75, 23);
      this.cancelButton_.TabIndex = 2;
      this.cancelButton_.Text = "Cancel";

      this.helpButton_.Location = new System.Drawing.Point(196, 212);
      this.helpButton_.Name = "helpButton_";
      this.helpButton_.Size = new System.Drawing.Size(75, 23);
      this.helpButton_.TabIndex = 3;
      this.helpButton_.Text = "&Help";
      this.helpButton_.Click += new System.EventHandler(this.helpButton__Click);

      this.AcceptButton = this.okButton_;
      this.CancelButton = this.cancelButton_;
      this.ClientSize = new System.Drawing.Size(284, 247);
      this.Controls.Add(this.toolsLabel_);
      this.Controls.Add(this.toolsListBox_);
      this.Controls.Add(this.okButton_);
      this.Controls.Add(this.cancelButton_);
      this.Controls.Add(this.helpButton_);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MlineEditForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Multiline Edit Tools";
      this.ResumeLayout(false);
    }
  }
}
