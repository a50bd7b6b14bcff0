namespace Autodesk.AutoCAD.RecoverAll
{
    partial class ProgressDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressDialog));
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.recoverDrawing = new System.Windows.Forms.Label();
            this.recoverProgress = new System.Windows.Forms.Label();
            this.drawingProgress = new System.Windows.Forms.Label();
            this.fileName = new System.Windows.Forms.Label();
            this.help = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // recoverDrawing
            // 
            resources.ApplyResources(this.recoverDrawing, "recoverDrawing");
            this.recoverDrawing.Name = "recoverDrawing";
            // 
            // recoverProgress
            // 
            resources.ApplyResources(this.recoverProgress, "recoverProgress");
            this.recoverProgress.Name = "recoverProgress";
            // 
            // drawingProgress
            // 
            resources.ApplyResources(this.drawingProgress, "drawingProgress");
            this.drawingProgress.Name = "drawingProgress";
            // 
            // fileName
            // 
            resources.ApplyResources(this.fileName, "fileName");
            this.fileName.Name = "fileName";
            // 
            // help
            // 
            this.help.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.help, "help");
            this.help.Name = "help";
            this.help.UseVisualStyleBackColor = true;
            this.help.Click += new System.EventHandler(this.help_Click);
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancel, "cancel");
            this.cancel.Name = "cancel";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.CausesValidation = false;
            this.ControlBox = false;
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.help);
            this.Controls.Add(this.recoverDrawing);
            this.Controls.Add(this.fileName);
            this.Controls.Add(this.drawingProgress);
            this.Controls.Add(this.recoverProgress);
            this.Controls.Add(this.progressBar);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "ProgressDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProgressDialog_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label recoverDrawing;
        private System.Windows.Forms.Label recoverProgress;
        private System.Windows.Forms.Label drawingProgress;
        private System.Windows.Forms.Label fileName;
        private System.Windows.Forms.Button help;
        private System.Windows.Forms.Button cancel;
    }
}
