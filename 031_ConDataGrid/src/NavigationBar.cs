/*
 * A record-navigation strip holding first, previous, next and last buttons, a record-number box
 * with its label, and a horizontal scroll bar, all laid out from resources. The strip has no
 * navigation logic of its own. Its parts are exposed as properties, so the owner wires their
 * events and keeps them in step. Previous and next are MoveButtons, so holding either one repeats
 * the move. CurrentIndex reads and writes the number in the box, and the Enable methods switch
 * pairs of buttons on or off together.
 */
namespace ConDataGrid
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using Autodesk.Windows;
    using Autodesk.Windows.Forms;

    public class NavigationBar : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelRecord;
        private System.Windows.Forms.TextBox textBoxRecord;
        private MoveButton btnMoveNext;
        private System.Windows.Forms.Button btnMoveLast;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnMoveFirst;
        private MoveButton btnMovePrev;
        private Button btnSeprator;

        public NavigationBar() : 
            base()
        {
            InitializeComponent();

            imageList1.EnableAutoScale(this);

            // The scroll bar takes the system's standard horizontal scroll bar height rather than
            // the resource value.
            this.hScrollBar1.Height = SystemInformation.HorizontalScrollBarHeight;

            // AutoSize is turned off so the box height can be set. The box and the label then
            // share the taller of their two heights, so they line up.
            this.textBoxRecord.AutoSize = false;
            int lablHeight = Math.Max(this.textBoxRecord.Height, this.labelRecord.Height);
            this.textBoxRecord.Height = lablHeight;
            this.labelRecord.Height = lablHeight;
        }

        protected override void ScaleControl(System.Drawing.SizeF factor, System.Windows.Forms.BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            // After the base scaling, OnScaleControl is run with the same factor.
            this.OnScaleControl(factor);
        }

        public Button MoveFirstItem
        {
            get { return this.btnMoveFirst; }
        }

        public Button MoveLastItem
        {
            get { return this.btnMoveLast; }
        }

        public MoveButton MovePrevItem
        {
            get { return this.btnMovePrev; }
        }

        public MoveButton MoveNextItem
        {
            get { return this.btnMoveNext; }
        }

        public TextBox EditItem
        {
            get { return this.textBoxRecord; }
        }

        public ScrollBar ScrollItem
        {
            get { return this.hScrollBar1; }
        }

        public int CurrentIndex
        {
            get
            {
                // With no edit box, the index reads as 0.
                if (this.EditItem == null) return 0;

                int curIndex = 0;
                try
                {
                    if (this.EditItem.Text == null)
                    {
                        curIndex = 0;
                    }
                    else
                    {
                        // Any text that does not parse as an Int32 gives 0 through the catch
                        // below. For example, "12" gives 12, while "12a", an empty box or an
                        // out-of-range number give 0.
                        curIndex = Convert.ToInt32(this.EditItem.Text);
                    }
                }
                catch (Exception)
                {
                    curIndex = 0;
                }
                return curIndex;
            }

            set
            { 
                // The value is written as decimal text, so a negative value is shown as is.
                if (this.EditItem != null) this.EditItem.Text = value.ToString();
            }
        }

        #region 提供NavigationBar控件 MoveFirstItem、MovePrevItem、MoveNextItem、MoveLastItem、EditItem按钮的更新控制接口

        /// <summary>
        /// Switches first and previous together, skipping any button that is null.
        /// </summary>
        public void EnableFirstPrevItem(bool enabled)
        {
            if (this.MoveFirstItem != null) 
                this.MoveFirstItem.Enabled = enabled;
            if(this.MovePrevItem != null) 
                this.MovePrevItem.Enabled = enabled;
        }

        /// <summary>
        /// Switches next and last together, skipping any button that is null.
        /// </summary>
        public void EnableNextLastItem(bool enabled)
        {
            if (this.MoveNextItem != null) 
                this.MoveNextItem.Enabled = enabled;
            if (this.MoveLastItem != null) 
                this.MoveLastItem.Enabled = enabled;
        }

        /// <summary>
        /// Switches first and last together, leaving previous and next as they are.
        /// </summary>
        public void EnableFirstLastItem(bool enabled)
        {
            if (this.MoveFirstItem != null) 
                this.MoveFirstItem.Enabled = enabled;

            if (this.MoveLastItem != null) 
                this.MoveLastItem.Enabled = enabled;
        }

        /// <summary>
        /// Switches previous and next together, leaving first and last as they are.
        /// </summary>
        public void EnablePrevNextItem(bool enabled)
        {
            if (this.MovePrevItem != null) 
                this.MovePrevItem.Enabled = enabled;

            if (this.MoveNextItem != null) 
                this.MoveNextItem.Enabled = enabled;
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns imageList1, so disposing it releases the button
            // images.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavigationBar));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.labelRecord = new System.Windows.Forms.Label();
            this.textBoxRecord = new System.Windows.Forms.TextBox();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.btnSeprator = new System.Windows.Forms.Button();
            this.btnMovePrev = new ConDataGrid.MoveButton();
            this.btnMoveFirst = new System.Windows.Forms.Button();
            this.btnMoveLast = new System.Windows.Forms.Button();
            this.btnMoveNext = new ConDataGrid.MoveButton();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            this.imageList1.Images.SetKeyName(0, "NBMoveFirst.bmp");
            this.imageList1.Images.SetKeyName(1, "NBMovePrev.bmp");
            this.imageList1.Images.SetKeyName(2, "NBMoveNext.bmp");
            this.imageList1.Images.SetKeyName(3, "NBMoveLast.bmp");
            // 
            // labelRecord
            // 
            resources.ApplyResources(this.labelRecord, "labelRecord");
            this.labelRecord.BackColor = System.Drawing.SystemColors.Window;
            this.labelRecord.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelRecord.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelRecord.Name = "labelRecord";
            // 
            // textBoxRecord
            // 
            resources.ApplyResources(this.textBoxRecord, "textBoxRecord");
            this.textBoxRecord.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxRecord.Name = "textBoxRecord";
            // 
            // hScrollBar1
            // 
            resources.ApplyResources(this.hScrollBar1, "hScrollBar1");
            this.hScrollBar1.Name = "hScrollBar1";
            // 
            // btnSeprator
            // 
            resources.ApplyResources(this.btnSeprator, "btnSeprator");
            this.btnSeprator.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSeprator.Name = "btnSeprator";
            this.btnSeprator.TabStop = false;
            this.btnSeprator.UseVisualStyleBackColor = false;
            // 
            // btnMovePrev
            // 
            resources.ApplyResources(this.btnMovePrev, "btnMovePrev");
            this.btnMovePrev.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnMovePrev.ImageList = this.imageList1;
            this.btnMovePrev.Name = "btnMovePrev";
            this.btnMovePrev.UseVisualStyleBackColor = false;
            // 
            // btnMoveFirst
            // 
            resources.ApplyResources(this.btnMoveFirst, "btnMoveFirst");
            this.btnMoveFirst.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnMoveFirst.ImageList = this.imageList1;
            this.btnMoveFirst.Name = "btnMoveFirst";
            this.btnMoveFirst.UseVisualStyleBackColor = false;
            // 
            // btnMoveLast
            // 
            resources.ApplyResources(this.btnMoveLast, "btnMoveLast");
            this.btnMoveLast.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnMoveLast.ImageList = this.imageList1;
            this.btnMoveLast.Name = "btnMoveLast";
            this.btnMoveLast.UseVisualStyleBackColor = false;
            // 
            // btnMoveNext
            // 
            resources.ApplyResources(this.btnMoveNext, "btnMoveNext");
            this.btnMoveNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnMoveNext.ImageList = this.imageList1;
            this.btnMoveNext.Name = "btnMoveNext";
            this.btnMoveNext.UseVisualStyleBackColor = false;
            // 
            // NavigationBar
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.btnSeprator);
            this.Controls.Add(this.btnMovePrev);
            this.Controls.Add(this.btnMoveFirst);
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.btnMoveLast);
            this.Controls.Add(this.btnMoveNext);
            this.Controls.Add(this.textBoxRecord);
            this.Controls.Add(this.labelRecord);
            this.Name = "NavigationBar";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
