/*
 * Edits an ordered list of named scales for either the active drawing or the default lists of two
 * measurement systems; each scale is a name, a paper-units numerator and a drawing-units
 * denominator. The working list lives in static parallel lists of original names, current names,
 * numerators and denominators, kept in step with scaleCount. Read or Reset fill those lists, and
 * the Add, Edit, Delete, Up, Down and in-place rename actions change them. Write hands them to
 * ScaleListHelpers when OK is clicked. In default-scale mode mScales keeps one saved copy per
 * system, and the radio buttons swap that copy in and out of the working lists. A message filter,
 * added on Load and suspended around child dialogs, turns F2 and Delete into rename and delete.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Internal.Forms;
using Autodesk.Windows;
using Autodesk.Windows.Forms;
using Autodesk.Windows.Palettes.Highlight;

namespace Autodesk.AutoCAD.ScaleList
{
  public class ScaleListForm : HighlightableForm, IMessageFilter, IInPlaceEditUpdater
  {
    //
    // Summary:
    //     Class ListBoxToolTip
    //     This class implements tool tip for list box items that are partially displayed.
    public class ListBoxToolTip
    {
      /// <summary>
      /// Index of the item last measured under the mouse; -1 forces the next hovered item to be
      /// measured even if it was shown before.
      /// </summary>
      private int oldIndex_ = -1;
      private ToolTip toolTip_;
      private ListBox listBox_;
      //
      // Summary:
      //     Method Initialize
      //     Call this method after creating the list box.
      public void Initialize(ListBox listBox)
      {
        // Resetting here lets Initialize be called again without an old index suppressing the
        // first tooltip.
        oldIndex_ = -1;
        toolTip_ = new ToolTip();
        toolTip_.InitialDelay = 500;
        toolTip_.ReshowDelay = 0;
        listBox_ = listBox;
        // The tooltip is driven entirely from mouse movement; no other event shows or hides it.
        listBox_.MouseMove += new MouseEventHandler(ListBox_MouseMove);
      }
      //
      // Summary:
      //     Method : ListBox_MouseMove
      //     Handler for mouse move over the list box
      private void ListBox_MouseMove(object sender, MouseEventArgs e)
      {
        int index = listBox_.IndexFromPoint(e.X, e.Y);
        if (index != (-1))
        {
          // Measuring only when the hovered index changes keeps the text from being measured on
          // every mouse move over the same item.
          if (index != oldIndex_)
          {
            oldIndex_ = index;
            // Deactivating first hides any tooltip left over from the previous item before the new
            // text is measured.
            if (toolTip_.Active)
              toolTip_.Active = false;
            String itemText = listBox_.Items[index].ToString();
            Graphics g = listBox_.CreateGraphics();
            int itemLength = (int)g.MeasureString(itemText, listBox_.Font).Width;
            // Compares the rendered text width with the whole list box width, so an item just
            // shorter than the box but hidden by the scrollbar gets no tooltip.
            bool textTooLong = itemLength > listBox_.Width;
            if (textTooLong)
            {
              toolTip_.SetToolTip(listBox_, itemText);
              toolTip_.Active = true;
            }
            else
              toolTip_.Active = false;
          }
        }
        else
          toolTip_.Active = false;
      }
    }
    //
    // Summary:
    //     Enumeration ScaleType
    //     This enumeration specifies the different scale types.
    [Flags]
    private enum ScaleType
    {
      /// <summary>
      /// Zero means no selected item has been classified; OnSelectionChanged resets selectionType
      /// to this before OR-ing in one flag per selected item.
      /// </summary>
      Invalidity = 0x0,
      //
      // Summary:
      //     Normal Type
      Normal = 0x1,
      //
      // Summary:
      //     Referenced Type
      Referenced = 0x2,
      //
      // Summary:
      //     XRef Type
      Xref = 0x4
    }

    /// <summary>
    /// Six unit labels: indexes 0 and 1 are singular and plural paper units, 3 and 4 singular and
    /// plural drawing units, and 2 and 5 are label forms; GetScaleDetail uses 0, 1, 3 and 4.
    /// </summary>
    public static string[] statusLabels = new string[6];

    /// <summary>
    /// Names as they stood when the list was loaded or last written, parallel to mScaleStrList;
    /// renames change only mScaleStrList, so Write can pair each old name with its new one.
    /// </summary>
    public static List<string> mOldScaleStrList = new List<string>();

    public static List<string> mScaleStrList = new List<string>();

    public static List<double> mScaleNumList = new List<double>();

    public static List<double> mScaleDenomList = new List<double>();

    /// <summary>
    /// One saved list per measurement system, indexed by mMeasurement; only used as storage in
    /// default-scale mode.
    /// </summary>
    public static ScaleListData[] mScales = new ScaleListData[2];

    public static ObjectIdCollection scaleReferencedIds = new ObjectIdCollection();

    public static List<string> scaleReferencedStr = new List<string>();

    /// <summary>
    /// Single-element array so the helper methods can return the count through it, like the count
    /// arrays in Read and Reset.
    /// </summary>
    public static int[] scaleReferencedCount = new int[1];

    /// <summary>
    /// Number of valid entries in the four parallel working lists; every loop over those lists
    /// stops here rather than at a list's Count.
    /// </summary>
    public static int scaleCount;

    public static string unitScaleName;

    /// <summary>
    /// Index into mScales of the system being edited; -1 only while the constructor sets the radio
    /// buttons, which stops radioButton_CheckedChanged from swapping lists.
    /// </summary>
    public static int mMeasurement;

    public static bool mEditDefaultScales;

    /// <summary>
    /// Index of the entry being edited or renamed; IsExistingScale skips it so a scale never
    /// collides with itself, and Add_Click sets it to -1 so nothing is skipped.
    /// </summary>
    public static int editIndex;
    private ScaleType selectionType;
    private string varies;
    /// <summary>
    /// True while the Add or Edit dialog is open; DeleteSelection does nothing during that time.
    /// </summary>
    private bool editting;
    /// <summary>
    /// True only when every bit of scaleType is set in the current selection's flags, e.g.
    /// Normal|Referenced contains Normal.
    /// </summary>
    private bool IsSelContains(ScaleType scaleType)
    {
      return ((this.selectionType & scaleType) == scaleType);
    }
    /// <summary>
    /// Names of temporary annotation scales found by InitXrefScalesList; these entries cannot be
    /// renamed, edited or deleted.
    /// </summary>
    private List<string> xrefScales = new List<string>();

    private Autodesk.AutoCAD.Internal.Forms.InPlaceEditControl iptextBox;
    private ListBoxToolTip toolTip_;

    public ScaleListForm(bool editDefaultScales, int measurement)
    {
      InitializeComponent();

      // These resource strings are defaults; in drawing mode Read later overwrites the array
      // through loadScaleUnitStrings.
      statusLabels[0] = ResourceUtil.GetString(typeof(ScaleListStrings), "$this.statusPaperSingle");
      statusLabels[1] = ResourceUtil.GetString(typeof(ScaleListStrings), "$this.statusPaperPlural");
      statusLabels[2] = ResourceUtil.GetString(typeof(ScaleListStrings), "$this.statusPaperLabel");
      statusLabels[3] = ResourceUtil.GetString(typeof(ScaleListStrings), "$this.statusDrawingSingle");
      statusLabels[4] = ResourceUtil.GetString(typeof(ScaleListStrings), "$this.statusDrawingPlural");
      statusLabels[5] = ResourceUtil.GetString(typeof(ScaleListStrings), "$this.statusDrawingLabel");

      varies = ResourceUtil.GetString(typeof(ScaleListStrings), "$this.statusVaries");

      this.Closing += new System.ComponentModel.CancelEventHandler(ScaleListForm_Closing);
      this.HelpRequested += Help_Click;

      // Stored before the loop and restoreData because Read, Reset and the referenced-scale checks
      // all branch on this static flag.
      mEditDefaultScales = editDefaultScales;
      for (int i = 0; i < mScales.GetLength(0); i++)
        mScales[i] = new ScaleListData();

      if (editDefaultScales)
      {
        this.Text = ResourceUtil.GetString(typeof(ScaleListStrings), "IDS_EDIT_DEFAULT_SCALES");
        // Set to -1 before a radio button is checked, because checking Imperial raises
        // radioButton_CheckedChanged, which must not swap lists before any data is loaded.
        mMeasurement = -1;

        if (measurement == 0)
          Imperial.Checked = true;
        else
          Metric.Checked = true;
      }
      else
      {
        // In drawing mode the system choice is hidden, and the form, group and controls are pulled
        // up by a fixed 22 pixels to close the gap.
        Metric.Visible = false;
        Imperial.Visible = false;

        ChangeControlSize(this);
        ChangeControlSize(ScaleGroup);
        ChangeControlLocation(ScaleListBox);
        ChangeControlLocation(Add);
        ChangeControlLocation(EditButton);
        ChangeControlLocation(Up);
        ChangeControlLocation(Down);
        ChangeControlLocation(Delete);
        ChangeControlLocation(ResetButton);
        ChangeControlLocation(ScaleLabel);
        ChangeControlLocation(OK);
        ChangeControlLocation(Cancel);
        ChangeControlLocation(Help);
      }

      mMeasurement = measurement;
      // Clamps to a valid mScales index; e.g. a measurement of 5 or -3 becomes 0.
      if ((mMeasurement < 0) || (mMeasurement >= mScales.GetLength(0)))
        mMeasurement = 0;

      // Loads the list and resets it to defaults when empty; this must run before SetSelected(0)
      // so that item 0 exists.
      restoreData(true, false);
      ScaleListBox.SetSelected(0, true);

      // The in-place editor is hosted inside the list box so that item rectangles from
      // GetItemRectangle can be used directly as its bounds.
      iptextBox = new Autodesk.AutoCAD.Internal.Forms.InPlaceEditControl(this);
      iptextBox.BorderStyle = BorderStyle.Fixed3D;
      ScaleListBox.Controls.Add(iptextBox);

      toolTip_ = new ListBoxToolTip();
      toolTip_.Initialize(this.ScaleListBox);
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
    {
      base.ScaleControl(factor, specified);
      // Passes the DPI scale factor on after the standard scaling has resized the controls.
      this.OnScaleControl(factor);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScaleListForm));
      this.ScaleGroup = new System.Windows.Forms.GroupBox();
      this.Imperial = new System.Windows.Forms.RadioButton();
      this.Metric = new System.Windows.Forms.RadioButton();
      this.ScaleLabel = new System.Windows.Forms.Label();
      this.Down = new System.Windows.Forms.Button();
      this.Up = new System.Windows.Forms.Button();
      this.ResetButton = new System.Windows.Forms.Button();
      this.Delete = new System.Windows.Forms.Button();
      this.EditButton = new System.Windows.Forms.Button();
      this.Add = new System.Windows.Forms.Button();
      this.ScaleListBox = new System.Windows.Forms.ListBox();
      this.OK = new System.Windows.Forms.Button();
      this.Cancel = new System.Windows.Forms.Button();
      this.Help = new System.Windows.Forms.Button();
      this.ScaleGroup.SuspendLayout();
      this.SuspendLayout();
      // 
      // ScaleGroup
      // 
      this.ScaleGroup.Controls.Add(this.Imperial);
      this.ScaleGroup.Controls.Add(this.Metric);
      this.ScaleGroup.Controls.Add(this.ScaleLabel);
      this.ScaleGroup.Controls.Add(this.Down);
      this.ScaleGroup.Controls.Add(this.Up);
      this.ScaleGroup.Controls.Add(this.ResetButton);
      this.ScaleGroup.Controls.Add(this.Delete);
      this.ScaleGroup.Controls.Add(this.EditButton);
      this.ScaleGroup.Controls.Add(this.Add);
      this.ScaleGroup.Controls.Add(this.ScaleListBox);
      this.ScaleGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
      resources.ApplyResources(this.ScaleGroup, "ScaleGroup");
      this.ScaleGroup.Name = "ScaleGroup";
      this.ScaleGroup.TabStop = false;
      // 
      // Imperial
      // 
      resources.ApplyResources(this.Imperial, "Imperial");
      this.Imperial.Name = "Imperial";
      this.Imperial.TabStop = true;
      this.Imperial.UseVisualStyleBackColor = true;
      this.Imperial.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
      // 
      // Metric
      // 
      resources.ApplyResources(this.Metric, "Metric");
      this.Metric.Name = "Metric";
      this.Metric.TabStop = true;
      this.Metric.UseVisualStyleBackColor = true;
      // 
      // ScaleLabel
      // 
      this.ScaleLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
      resources.ApplyResources(this.ScaleLabel, "ScaleLabel");
      this.ScaleLabel.Name = "ScaleLabel";
      // 
      // Down
      // 
      resources.ApplyResources(this.Down, "Down");
      this.Down.Name = "Down";
      this.Down.Click += new System.EventHandler(this.Down_Click);
      this.Down.KeyDown += OnKeyDown;
      // 
      // Up
      // 
      resources.ApplyResources(this.Up, "Up");
      this.Up.Name = "Up";
      this.Up.Click += new System.EventHandler(this.Up_Click);
      this.Up.KeyDown += OnKeyDown;
      // 
      // ResetButton
      // 
      resources.ApplyResources(this.ResetButton, "ResetButton");
      this.ResetButton.Name = "ResetButton";
      this.ResetButton.Click += new System.EventHandler(this.Reset_Click);
      this.ResetButton.KeyDown += OnKeyDown;
      // 
      // Delete
      // 
      resources.ApplyResources(this.Delete, "Delete");
      this.Delete.Name = "Delete";
      this.Delete.Click += new System.EventHandler(this.Delete_Click);
      this.Delete.KeyDown += OnKeyDown;
      // 
      // EditButton
      // 
      resources.ApplyResources(this.EditButton, "EditButton");
      this.EditButton.Name = "EditButton";
      this.EditButton.Click += new System.EventHandler(this.Edit_Click);
      this.EditButton.KeyDown += OnKeyDown;
      // 
      // Add
      // 
      resources.ApplyResources(this.Add, "Add");
      this.Add.Name = "Add";
      this.Add.Click += new System.EventHandler(this.Add_Click);
      this.Add.KeyDown += OnKeyDown;
      // 
      // ScaleListBox
      // 
      resources.ApplyResources(this.ScaleListBox, "ScaleListBox");
      this.ScaleListBox.Name = "ScaleListBox";
      this.ScaleListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      this.ScaleListBox.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);
      this.ScaleListBox.DoubleClick += new System.EventHandler(this.OnDoubleClick);
      this.ScaleListBox.KeyDown += OnKeyDown;
      // 
      // OK
      // 
      this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources(this.OK, "OK");
      this.OK.Name = "OK";
      this.OK.Click += new System.EventHandler(this.OK_Click);
      this.OK.KeyDown += OnKeyDown;
      // 
      // Cancel
      // 
      this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.Cancel, "Cancel");
      this.Cancel.Name = "Cancel";
      this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
      this.Cancel.KeyDown += OnKeyDown;
      // 
      // Help
      // 
      this.Help.Cursor = System.Windows.Forms.Cursors.Default;
      resources.ApplyResources(this.Help, "Help");
      this.Help.Name = "Help";
      this.Help.Click += new System.EventHandler(this.Help_Click);
      this.Help.KeyDown += OnKeyDown;
      // 
      // ScaleListForm
      // 
      this.AcceptButton = this.OK;
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.Cancel;
      this.Controls.Add(this.Help);
      this.Controls.Add(this.Cancel);
      this.Controls.Add(this.OK);
      this.Controls.Add(this.ScaleGroup);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ScaleListForm";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.EnableDefaultAutoScale(System.Windows.Forms.AutoScaleMode.Dpi, true);
      this.Load += new System.EventHandler(this.ScaleListForm_Load);
      this.ScaleGroup.ResumeLayout(false);
      this.ScaleGroup.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.ComponentModel.Container components;

    private System.Windows.Forms.Button Down;
    private System.Windows.Forms.Button Up;
    private System.Windows.Forms.Button Delete;
    private System.Windows.Forms.Button Add;
    private System.Windows.Forms.Button ResetButton;
    private System.Windows.Forms.Button EditButton;
    private System.Windows.Forms.Button OK;
    private System.Windows.Forms.Button Cancel;
    private System.Windows.Forms.Button Help;
    public System.Windows.Forms.ListBox ScaleListBox;
    private System.Windows.Forms.GroupBox ScaleGroup;
    private System.Windows.Forms.Label ScaleLabel;
    private System.Windows.Forms.RadioButton Imperial;
    private System.Windows.Forms.RadioButton Metric;

    #endregion

    private System.Windows.Forms.DialogResult ShowModalDialogHelper(System.Windows.Forms.Form dialog)
    {
      // The form's key filter is removed while the child dialog runs and restored afterwards, so
      // F2 and Delete typed there are not taken as list commands.
      System.Windows.Forms.Application.RemoveMessageFilter(this);
      DialogResult ret = Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(this, dialog);
      System.Windows.Forms.Application.AddMessageFilter(this);
      return ret;
    }

    private System.Windows.Forms.DialogResult MessageBoxHelper(string text, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
    {
      System.Windows.Forms.Application.RemoveMessageFilter(this);
      System.Windows.Forms.DialogResult dlgResult;
      // The message box caption is the host product name.
      dlgResult = System.Windows.Forms.MessageBox.Show(text, Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.Current.Product, buttons, icon);
      System.Windows.Forms.Application.AddMessageFilter(this);
      return dlgResult;
    }

    private System.Windows.Forms.DialogResult MessageBoxHelper(string text)
    {
      System.Windows.Forms.Application.RemoveMessageFilter(this);
      System.Windows.Forms.DialogResult dlgResult;
      dlgResult = System.Windows.Forms.MessageBox.Show(text, Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.Current.Product);
      System.Windows.Forms.Application.AddMessageFilter(this);
      return dlgResult;
    }

    private void ScaleListForm_Load(object sender, System.EventArgs e)
    {
      // The filter is installed only once the form has loaded and is removed in
      // ScaleListForm_Closing, so it covers exactly the time the form is open.
      System.Windows.Forms.Application.AddMessageFilter(this);
    }

    private void ScaleListForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Closing is refused while an in-place rename is in progress; otherwise the filter is
      // removed before the form goes away.
      if (iptextBox.Visible == true)
        e.Cancel = true;
      else
        System.Windows.Forms.Application.RemoveMessageFilter(this);
    }

    /// <summary>
    /// Returns true when the key was handled, which tells PreFilterMessage to swallow the message.
    /// </summary>
    private bool HandleKeyDown(Keys keyCode)
    {
      if (keyCode == Keys.F2)
      {
        StartInPlaceRename();
        return true;
      }
      else if (keyCode == Keys.Delete)
      {
        DeleteSelection();
        return true;
      }
      return false;
    }
    public bool PreFilterMessage(ref System.Windows.Forms.Message m)
    {
      // Only messages with id 256 are inspected, and only while no in-place edit is open and focus
      // is inside this form, so typing in the editor or other windows is untouched.
      if ((iptextBox.Visible == false) && (m.Msg == 256) && ContainsFocus)
      {
        // The low 16 bits of WParam are taken as the key code.
        Keys keyCode = (Keys)(((int)m.WParam) & 65535);
        return HandleKeyDown(keyCode);
      }
      return false;
    }

    /// <summary>
    /// Public, name-and-value form of the referenced check, used to refuse a name: true if the name
    /// is referenced in the drawing, or, when editing defaults, if it is the other system's unit
    /// scale name and that system holds the same name with different values.
    /// </summary>
    public static bool IsReferencedScale(string scaleName, double num, double denom)
    {
      for (int i = 0; i < scaleReferencedCount[0]; i++)
      {
        if (String.Compare(scaleReferencedStr[i], scaleName, true) == 0)
          return true;
      }

      if (mEditDefaultScales)
      {
        for (int i = 0; i < mScales.GetLength(0); i++)
        {
          if (i != mMeasurement)
          {
            if (String.Compare(mScales[i].unitScaleName, scaleName, true) == 0)
            {
              for (int j = 0; j < mScales[i].scaleCount; j++)
              {
                if (String.Compare(mScales[i].mScaleStrList[j], scaleName, true) == 0)
                {
                  // A same-name entry with matching values within 1e-6 is not a conflict; only
                  // differing numerator or denominator makes it one.
                  if (!fuzzyZero(mScales[i].mScaleNumList[j] - num) ||
                          !fuzzyZero(mScales[i].mScaleDenomList[j] - denom))
                  {
                    return true;
                  }
                }
              }
            }
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Shrinks the control's height by 22 pixels and keeps its width.
    /// </summary>
    private static void ChangeControlSize(Control cntl)
    {
      int width = cntl.Size.Width;
      int height = cntl.Size.Height - 22;

      cntl.Size = new Size(width, height);
    }

    /// <summary>
    /// Moves the control up by 22 pixels and keeps its X position.
    /// </summary>
    private static void ChangeControlLocation(Control cntl)
    {
      int x = cntl.Location.X;
      int y = cntl.Location.Y - 22;

      cntl.Location = new Point(x, y);
    }

    /// <summary>
    /// Returns true if another entry of the working list already has this name, ignoring case and
    /// skipping editIndex. In default mode it also counts a same-name entry of the other system
    /// whose values differ; e.g. another system's 1:2 as 1/2 does not conflict with a new 1:2 of
    /// 1/2, but it does conflict with 1:2 of 1/4.
    /// </summary>
    public static bool IsExistingScale(string scaleName, double num, double denom)
    {

      bool ret = false;
      for (int i = 0; i < scaleCount; i++)
      {
        if (i != editIndex)
        {
          if (String.Compare(mScaleStrList[i], scaleName, true) == 0)
          {
            ret = true;
            break;
          }
        }
      }

      if (mEditDefaultScales)
      {
        for (int i = 0; i < mScales.GetLength(0); i++)
        {
          if (i != mMeasurement)
          {
            for (int j = 0; j < mScales[i].scaleCount; j++)
            {
              if (String.Compare(mScales[i].mScaleStrList[j], scaleName, true) == 0)
              {
                if (!fuzzyZero(mScales[i].mScaleNumList[j] - num) ||
                      !fuzzyZero(mScales[i].mScaleDenomList[j] - denom))
                {
                  ret = true;
                  break;
                }
              }
            }
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// An existing name, matched without regard to case, gets its values replaced in place and
    /// keeps its position; a new name is inserted just after the current selection.
    /// </summary>
    private void AddOrReplaceScale(string scaleName, double num, double denom)
    {
      int newIndex = -1;

      for (int i = 0; ((i < scaleCount) && (newIndex < 0)); i++)
      {
        if (String.Compare(mScaleStrList[i], scaleName, true) == 0)
        {
          mScaleNumList[i] = num;
          mScaleDenomList[i] = denom;
          newIndex = i;
          break;
        }
      }

      if (newIndex < 0)
      {
        // Example: with item 2 selected among 5 the new scale goes to index 3. With nothing
        // selected, SelectedIndex is -1, newIndex becomes 0 and is then moved to the end.
        newIndex = ScaleListBox.SelectedIndex + 1;

        if ((newIndex <= 0) || (newIndex > scaleCount))
          newIndex = scaleCount;

        ++scaleCount;

        // All four lists get the same insert so they stay parallel; the new name also counts as
        // its own original name.
        mOldScaleStrList.Insert(newIndex, scaleName);
        mScaleStrList.Insert(newIndex, scaleName);
        mScaleNumList.Insert(newIndex, num);
        mScaleDenomList.Insert(newIndex, denom);
      }

      // The list box is rebuilt from the working names so its indexes match the lists after the
      // insert.
      ScaleListBox.Items.Clear();
      for (int i = 0; i < scaleCount; i++)
        ScaleListBox.Items.Add(mScaleStrList[i]);

      ScaleListBox.SetSelected(newIndex, true);

      // In default mode, same-name entries of the other system take the new values so both systems
      // agree on that name.
      if (mEditDefaultScales)
      {
        for (int i = 0; i < mScales.GetLength(0); i++)
        {
          if (i != mMeasurement)
          {
            for (int j = 0; j < mScales[i].scaleCount; j++)
            {
              if (String.Compare(mScales[i].mScaleStrList[j], scaleName, true) == 0)
              {
                mScales[i].mScaleNumList[j] = num;
                mScales[i].mScaleDenomList[j] = denom;
                break;
              }
            }
          }
        }
      }
    }

    private void Add_Click(object sender, System.EventArgs e)
    {
      this.editting = true;
      // -1 makes IsExistingScale compare against every entry, since a new scale replaces none.
      editIndex = -1;

      ScaleListAdd addScale = new ScaleListAdd(xrefScales, mMeasurement);
      ShowModalDialogHelper(addScale);

      // A result counts only with a non-empty name and positive numerator and denominator;
      // anything else, including a cancelled dialog, leaves the list unchanged.
      if ((addScale.outString.Length > 0) &&
          (addScale.outNum > 0) &&
          (addScale.outDenom > 0))
      {
        AddOrReplaceScale(addScale.outString, addScale.outNum, addScale.outDenom);
      }

      this.editting = false;
    }

    private void Edit_Click(object sender, System.EventArgs e)
    {
      this.editting = true;
      // The Edit button is enabled only for a single Normal or Referenced selection, and
      // SelectedIndex is the entry this edits.
      editIndex = ScaleListBox.SelectedIndex;

      bool isRef = false;
      String scaleName = mScaleStrList[editIndex];

      // A referenced scale is opened with isRef true; the unit scale name is not part of this
      // check.
      for (int i = 0; i < scaleReferencedCount[0]; i++)
      {
        if (String.Compare(scaleReferencedStr[i], scaleName, true) == 0)
          isRef = true;
      }

      ScaleListEdit editScale = new ScaleListEdit(isRef);
      ShowModalDialogHelper(editScale);

      if ((editScale.outString.Length > 0) &&
          (editScale.outNum > 0) &&
          (editScale.outDenom > 0))
      {
        String oldName;

        oldName = mScaleStrList[editIndex];
        mScaleStrList[editIndex] = editScale.outString;
        mScaleNumList[editIndex] = editScale.outNum;
        mScaleDenomList[editIndex] = editScale.outDenom;

        // Keeps the unit scale name and the referenced names in line with the new name, so the
        // entry still classifies as referenced.
        UpdateReferencedScaleStrings(oldName, editScale.outString);

        ScaleListBox.Items.Clear();

        for (int i = 0; i < scaleCount; i++)
          ScaleListBox.Items.Add(mScaleStrList[i]);

        ScaleListBox.SetSelected(editIndex, true);
      }

      this.editting = false;
    }

    private void DeleteSelection()
    {
      using (new CWaitCursor())
      {
        // No deletion while the Add or Edit dialog is running.
        if (this.editting)
        {
          return;
        }
        // Any xref scale in the selection blocks the whole delete; so does a selection with no
        // normal scale, matching the Delete button's enabled rule.
        if (IsSelContains(ScaleType.Xref))
          return;

        if (!IsSelContains(ScaleType.Normal))
          return;
        // A mixed selection that includes referenced scales needs confirmation, but the loop below
        // still skips the referenced entries themselves.
        if (IsSelContains(ScaleType.Referenced))
        {
          System.Windows.Forms.DialogResult ret;
          ret = MessageBoxHelper(ResourceUtil.FormatByLocale(typeof(ScaleListStrings), "IDS_DEL_REFSCALE_MSG"),
                                  System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);

          if (ret != System.Windows.Forms.DialogResult.Yes)
            return;
        }
        int selectionCount = ScaleListBox.SelectedIndices.Count;
        int selectIndex = 0;

        // Walks the selected indexes from last to first so each RemoveAt cannot shift an index
        // still to be removed; e.g. with 1 and 3 selected, 3 goes first.
        for (int i = selectionCount; i > 0; i--)
        {
          selectIndex = ScaleListBox.SelectedIndices[i - 1];
          if (!IsReferencedScale(mScaleStrList[selectIndex]))
          {
            mOldScaleStrList.RemoveAt(selectIndex);
            mScaleStrList.RemoveAt(selectIndex);
            mScaleNumList.RemoveAt(selectIndex);
            mScaleDenomList.RemoveAt(selectIndex);

            scaleCount--;
          }
        }

        ScaleListBox.Items.Clear();
        for (int i = 0; i < scaleCount; i++)
          ScaleListBox.Items.Add(mScaleStrList[i]);

        // Rebuilding the items leaves no selection, so the last processed index, the lowest
        // selected one, is selected again and clamped to the new last entry.
        if (ScaleListBox.SelectedIndices.Count < 1)
        {
          if (selectIndex > scaleCount - 1)
            selectIndex = scaleCount - 1;
          ScaleListBox.SetSelected(selectIndex, true);
        }
      }
    }

    private void Delete_Click(object sender, System.EventArgs e)
    {
      DeleteSelection();
      // Focus goes back to the button because the list rebuild changes what is focused.
      Delete.Focus();
    }

    private bool ScaleListTaskDialogCallback(Autodesk.Windows.ActiveTaskDialog taskDialog, Autodesk.Windows.TaskDialogCallbackArgs args, object mpCallbackData)
    {
      if (args.Notification == TaskDialogNotification.ButtonClicked)
      {
        // Every button except 1001 clears the dialog's verification checkbox; returning false
        // leaves the click to the dialog.
        if (args.ButtonId != 1001)
          taskDialog.ClickVerification(false, false);
      }
      return false;
    }

    private void Reset_Click(object sender, System.EventArgs e)
    {
      // In default mode no choice is offered and i stays as the current system index, though Reset
      // then reads mMeasurement itself.
      int result = 0, i = mMeasurement;
      if (!mEditDefaultScales)
      {
        Autodesk.Windows.TaskDialog dlg = Autodesk.Windows.TaskDialog.CreateFromFile(AcadTaskDialogs.Source(), AcadTaskDialogs.ScaleListResetScaleList, null);
        dlg.Callback = new TaskDialogCallback(this.ScaleListTaskDialogCallback);
        result = dlg.Show(this);
        // imperial
        if (result == 1001)
          i = 1;
        // metric
        else if (result == 1002)
          i = 0;
        // both
        else if (result == 1003)
          i = -1;
        else
          return;
      }
      // Reset followed by restoreData(false, true): in default mode Read is skipped so the reset
      // list survives; in drawing mode Read runs again after the reset.
      Reset(i);

      restoreData(false, true);
      ScaleListBox.SetSelected(0, true);
    }

    private void Up_Click(object sender, System.EventArgs e)
    {
      int indexA = ScaleListBox.SelectedIndex;
      // Up swaps with the entry above; at index 0 there is nothing above and nothing happens.
      int indexB = indexA - 1;

      if (indexB >= 0)
        swapList(indexA, indexB);

      Up.Focus();
    }

    private void Down_Click(object sender, System.EventArgs e)
    {
      int indexA = ScaleListBox.SelectedIndex;
      int indexB = indexA + 1;

      if (indexB < scaleCount)
        swapList(indexA, indexB);

      Down.Focus();
    }

    /// <summary>
    /// Swaps two entries in all four parallel lists and in the list box, then moves the selection
    /// to swap so the moved item stays selected; out-of-range indexes do nothing.
    /// </summary>
    private void swapList(int index, int swap)
    {
      if ((swap < 0) || (swap >= scaleCount) || (index < 0) || (index >= scaleCount))
        return;

      String tempStr;
      Double tempNum;
      Double tempDenom;

      tempStr = mScaleStrList[index];
      tempNum = mScaleNumList[index];
      tempDenom = mScaleDenomList[index];

      mScaleStrList[index] = mScaleStrList[swap];
      mScaleNumList[index] = mScaleNumList[swap];
      mScaleDenomList[index] = mScaleDenomList[swap];

      mScaleStrList[swap] = tempStr;
      mScaleNumList[swap] = tempNum;
      mScaleDenomList[swap] = tempDenom;

      // The original names travel with their entries so Write still pairs each old name with its
      // current one.
      tempStr = mOldScaleStrList[index];
      mOldScaleStrList[index] = mOldScaleStrList[swap];
      mOldScaleStrList[swap] = tempStr;

      ScaleListBox.Items[index] = mScaleStrList[index];
      ScaleListBox.Items[swap] = mScaleStrList[swap];

      ScaleListBox.SetSelected(swap, true);
      ScaleListBox.SetSelected(index, false);
    }

    private void Cancel_Click(object sender, System.EventArgs e)
    {
      using (new CWaitCursor())
      {
        Close();
      }
    }

    private void OK_Click(object sender, System.EventArgs e)
    {
      // Write must finish before Close, since the static lists are what Write sends to
      // ScaleListHelpers.
      using (new CWaitCursor())
      {
        Write();
        Close();
      }
    }

    private void Help_Click(object sender, System.EventArgs e)
    {
      // The help topic depends on whether default lists or the drawing's list are being edited.
      if (mEditDefaultScales)
        Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(null, "DefaultScaleListDialog");
      else
        Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(null, "ScaleListEditDialog");
    }

    private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case System.Windows.Forms.Keys.Escape:
          // Escape on any button or the list box closes the form through the Cancel path, and
          // nothing is written.
          Cancel_Click(sender, e);
          break;
      }
      // Raises the form's own KeyDown with the same arguments.
      base.OnKeyDown(e);
    }

    private void StartInPlaceRename()
    {
      editIndex = ScaleListBox.SelectedIndex;

      // Xref scales are never renamed; the editor opens over the selected item's rectangle with
      // the current name.
      if ((editIndex != -1) && !IsXrefScale(ScaleListBox.Items[editIndex].ToString()))
      {
        Rectangle r = ScaleListBox.GetItemRectangle(editIndex);
        this.iptextBox.BeginEdit(r, ScaleListBox.Items[editIndex].ToString());
      }
    }

    private void OnDoubleClick(object sender, System.EventArgs e)
    {
      StartInPlaceRename();
    }

    private void OnSelectionChanged(object sender, System.EventArgs e)
    {
      // All actions are disabled and the label is blanked first, so an empty or out-of-range
      // selection leaves them that way.
      Down.Enabled = false;
      Up.Enabled = false;
      Delete.Enabled = false;
      EditButton.Enabled = false;
      ScaleLabel.Text = " ";

      selectionType = ScaleType.Invalidity;
      if (ScaleListBox.SelectedIndices.Count < 1)
        return;

      int selectIndex = ScaleListBox.SelectedIndex;
      if ((selectIndex < 0) || (selectIndex >= scaleCount))
        return;

      // Classifies each selected entry as Xref, Normal or Referenced in that order of priority,
      // and ORs the flags together for the whole selection.
      for (int i = 0; i < ScaleListBox.SelectedIndices.Count; i++)
      {
        String str = mScaleStrList[ScaleListBox.SelectedIndices[i]];

        if (IsXrefScale(str))
        {
          selectionType |= ScaleType.Xref;
        }
        else if (!IsReferencedScale(str))
        {
          selectionType |= ScaleType.Normal;
        }
        else
        {
          selectionType |= ScaleType.Referenced;
        }
      }

      // Delete needs at least one normal scale and no xref scale; e.g. Normal|Referenced enables
      // it, Normal|Xref does not.
      if (!IsSelContains(ScaleType.Xref) && (IsSelContains(ScaleType.Normal)))
        Delete.Enabled = true;

      if (ScaleListBox.SelectedIndices.Count == 1)
      {
        // Up, Down and Edit are offered only for a single selection; several selected items show
        // the "varies" text instead.
        ScaleLabel.Text = GetScaleDetail(selectIndex);

        if (selectIndex > 0)
          Up.Enabled = true;

        if (selectIndex < (scaleCount - 1))
          Down.Enabled = true;

        if (IsSelContains(ScaleType.Normal) || IsSelContains(ScaleType.Referenced))
          EditButton.Enabled = true;
      }
      else
        ScaleLabel.Text = varies;
    }

    private bool IsXrefScale(String str)
    {
      if (xrefScales.Count > 0)
      {
        for (int i = 0; i < xrefScales.Count; i++)
        {
          if (String.Compare(xrefScales[i], str, true) == 0)
            return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Instance check used for classification: the unit scale name counts as referenced as well as
    /// the names in scaleReferencedStr, compared without regard to case.
    /// </summary>
    private bool IsReferencedScale(String str)
    {
      if (String.Compare(unitScaleName, str, true) == 0)
        return true;

      for (int i = 0; i < scaleReferencedCount[0]; i++)
      {
        if (String.Compare(scaleReferencedStr[i], str, true) == 0)
          return true;
      }

      return false;
    }

    /// <summary>
    /// Builds text such as "1 &lt;paper singular&gt; = 48 &lt;drawing plural&gt;" from the entry's
    /// values, with the singular label when a value is exactly 1.0.
    /// </summary>
    private String GetScaleDetail(int selectIndex)
    {
      String subLabel;
      String label;

      subLabel = ResourceUtil.FormatInvariant("{0} ", mScaleNumList[selectIndex]);

      if (mScaleNumList[selectIndex] == 1.0)
        subLabel = subLabel + ResourceUtil.FormatInvariant(statusLabels[0]);
      else
        subLabel = subLabel + ResourceUtil.FormatInvariant(statusLabels[1]);

      label = subLabel + ResourceUtil.FormatInvariant(" = {0} ",
                                    mScaleDenomList[selectIndex]);

      if (mScaleDenomList[selectIndex] == 1.0)
        label = label + ResourceUtil.FormatInvariant(statusLabels[3]);
      else
        label = label + ResourceUtil.FormatInvariant(statusLabels[4]);

      return label;
    }

    /// <summary>
    /// Carries a rename into the unit scale name and the first matching referenced name, so
    /// classification follows the new name.
    /// </summary>
    private void UpdateReferencedScaleStrings(String oldName, String newName)
    {
      if (String.Compare(unitScaleName, oldName, true) == 0)
      {
        unitScaleName = newName;
      }

      for (int i = 0; i < scaleReferencedCount[0]; i++)
      {
        if (String.Compare(scaleReferencedStr[i], oldName) == 0)
        {
          scaleReferencedStr[i] = newName;
          break;
        }
      }
    }

    private void GiveFocus(object sender, System.EventArgs e)
    {
      ScaleListBox.Focus();
    }

    /// <summary>
    /// In default mode the only referenced name is the unit scale name and the count is forced to
    /// 1; otherwise the helpers fill the ids, names, count and unit scale name from the active
    /// drawing.
    /// </summary>
    private static void InitReferencedScalesList()
    {
      Database db;

      db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

      scaleReferencedStr.Clear();
      scaleReferencedIds.Clear();

      // when editing default scales, the unitScaleName 
      // and scaleReferencedStr are not different
      if (mEditDefaultScales)
      {
        scaleReferencedStr.Add(unitScaleName);
        scaleReferencedCount[0] = 1;
        return;
      }

      ScaleListHelpers.GetReferencedScaleNames(db, scaleReferencedIds, scaleReferencedStr, scaleReferencedCount);
      unitScaleName = ScaleListHelpers.GetUnitScaleName(db);
    }

    private void InitXrefScalesList()
    {
      if (!mEditDefaultScales)
      {
        Database db;

        db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

        // Init xrefScales
        ObjectContextManager ocm = db.ObjectContextManager;
        List<string> annoScales = new List<string>();
        // Temporary scales in the drawing's annotation scale collection are the ones treated as
        // xref scales.
        ObjectContextCollection annoScaleCol = ocm.GetContextCollection("ACDB_ANNOTATIONSCALES");

        foreach (ObjectContext objectContext in annoScaleCol)
        {
          AnnotationScale annoScale = objectContext as AnnotationScale;

          if (annoScale != null && annoScale.IsTemporaryScale)
          {
            xrefScales.Add(annoScale.Name);
          }
        }
      }
    }

    // resetIfNoData indicates whether to reset scale list if there was
    // no previous scale data on the drawing.
    //
    private void restoreData(bool bResetIfNoData, bool bResettingScales)
    {
      // Referenced names are loaded before Read because the drawing-mode load takes
      // scaleReferencedIds and scaleReferencedCount.
      InitReferencedScalesList();

      if (!bResettingScales || !mEditDefaultScales)
        Read();

      // Reset(2) applies only to an empty list on first load; the constructor passes true here,
      // Reset_Click passes false.
      if (scaleCount < 1 & bResetIfNoData)
        Reset(2);

      InitXrefScalesList();

      // The original-name list is rebuilt here from the loaded names, so it matches whatever Read
      // or Reset produced.
      ScaleListBox.Items.Clear();
      mOldScaleStrList.Clear();

      for (int i = 0; i < scaleCount; i++)
      {
        ScaleListBox.Items.Add(mScaleStrList[i]);
        mOldScaleStrList.Add(mScaleStrList[i]);
      }
    }

    /// <summary>
    /// Copies the saved list of the current system into the working lists, along with its count and
    /// unit scale name; SaveCurrentScales does the reverse.
    /// </summary>
    private static void LoadCurrentScales()
    {
      mOldScaleStrList.Clear();
      mScaleStrList.Clear();
      mScaleNumList.Clear();
      mScaleDenomList.Clear();

      for (int i = 0; i < mScales[mMeasurement].scaleCount; i++)
      {
        mOldScaleStrList.Add(mScales[mMeasurement].mOldScaleStrList[i]);
        mScaleStrList.Add(mScales[mMeasurement].mScaleStrList[i]);
        mScaleNumList.Add(mScales[mMeasurement].mScaleNumList[i]);
        mScaleDenomList.Add(mScales[mMeasurement].mScaleDenomList[i]);
      }

      scaleCount = mScales[mMeasurement].scaleCount;
      unitScaleName = mScales[mMeasurement].unitScaleName;
    }

    private static void SaveCurrentScales()
    {
      mScales[mMeasurement].mOldScaleStrList.Clear();
      mScales[mMeasurement].mScaleStrList.Clear();
      mScales[mMeasurement].mScaleNumList.Clear();
      mScales[mMeasurement].mScaleDenomList.Clear();

      for (int i = 0; i < scaleCount; i++)
      {
        mScales[mMeasurement].mOldScaleStrList.Add(mOldScaleStrList[i]);
        mScales[mMeasurement].mScaleStrList.Add(mScaleStrList[i]);
        mScales[mMeasurement].mScaleNumList.Add(mScaleNumList[i]);
        mScales[mMeasurement].mScaleDenomList.Add(mScaleDenomList[i]);
      }

      mScales[mMeasurement].scaleCount = scaleCount;
      mScales[mMeasurement].unitScaleName = unitScaleName;
    }

    private static void Read()
    {
      // One-element array the helpers use to return how many entries they wrote.
      int[] count = new int[1];

      mScaleStrList.Clear();
      mScaleNumList.Clear();
      mScaleDenomList.Clear();

      if (mEditDefaultScales)
      {
        // Loads each system's defaults into mScales; after the loop the working lists hold
        // mScales[mMeasurement] and the referenced list holds its unit scale name.
        for (int i = 0; i < mScales.GetLength(0); i++)
        {
          mScales[i].unitScaleName = ScaleListHelpers.getDefaultScaleList(false, i,
                                mScales[i].mScaleStrList, mScales[i].mScaleNumList,
                                mScales[i].mScaleDenomList, count);

          mScales[i].mOldScaleStrList.Clear();
          for (int j = 0; j < count[0]; j++)
            mScales[i].mOldScaleStrList.Add(mScales[i].mScaleStrList[j]);

          mScales[i].scaleCount = count[0];
          LoadCurrentScales();
          InitReferencedScalesList();
        }

        return;
      }

      // In drawing mode the working lists come straight from the helpers, and the unit labels are
      // replaced with the drawing's own.
      ScaleListHelpers.loadScaleList(scaleReferencedIds, scaleReferencedCount,
                      mScaleStrList, mScaleNumList, mScaleDenomList, count);
      scaleCount = count[0];

      ScaleListHelpers.loadScaleUnitStrings(statusLabels);
    }

    private static void Write()
    {
      if (mEditDefaultScales)
      {
        List<String> strList = new List<String>();
        List<Double> numList = new List<Double>();
        List<Double> denomList = new List<Double>();
        List<int> preSetList = new List<int>();

        int jCount = 0;

        String defaultUnitScaleName;

        // Saves the working lists first so the current system's edits are included in what is
        // written.
        SaveCurrentScales();

        for (int i = 0; i < mScales.GetLength(0); i++)
        {
          for (int j = 0; j < mScales[i].scaleCount; j++)
          {
            strList.Add(mScales[i].mScaleStrList[j]);
            numList.Add(mScales[i].mScaleNumList[j]);
            denomList.Add(mScales[i].mScaleDenomList[j]);

            int presetCode;
            // Each entry's code records its system and whether it is that system's unit scale;
            // e.g. system 0 gives 2, or 3 for its unit scale, and system 1 gives 4 or 5.
            presetCode = ((i + 1) << 1);
            defaultUnitScaleName = mScales[i].unitScaleName;
            if (String.Compare(mScales[i].mScaleStrList[j], defaultUnitScaleName, true) == 0)
              presetCode++;

            preSetList.Add(presetCode);

            jCount++;
          }
        }

        ScaleListHelpers.setDefaultScaleList(strList, numList, denomList, preSetList, jCount);
      }
      else
      {
        // Sends original and current names together so the helper can match renamed entries;
        // afterwards the current names become the new originals.
        ScaleListHelpers.updateScaleList(mOldScaleStrList, mScaleStrList, mScaleNumList,
                          mScaleDenomList, scaleCount);

        for (int i = 0; i < scaleCount; i++)
          mOldScaleStrList[i] = mScaleStrList[i];
      }
    }

    /// <summary>
    /// In default mode the argument is ignored and the current system's defaults are fetched
    /// through getDefaultScaleList with true. Otherwise resetScaleList fills the lists for the
    /// given measurement.
    /// </summary>
    private static void Reset(int measurement)
    {
      int[] count = new int[1];

      mScaleStrList.Clear();
      mScaleNumList.Clear();
      mScaleDenomList.Clear();

      if (mEditDefaultScales)
      {
        unitScaleName = ScaleListHelpers.getDefaultScaleList(true, mMeasurement, mScaleStrList,
                          mScaleNumList, mScaleDenomList, count);

        scaleCount = count[0];
        return;
      }


      ScaleListHelpers.resetScaleList(measurement, mScaleStrList, mScaleNumList,
                      mScaleDenomList, count);
      scaleCount = count[0];

      // The reset names are inserted ahead of any existing original names; restoreData later
      // clears and rebuilds that list.
      for (int i = 0; i < scaleCount; i++)
        mOldScaleStrList.Insert(i, mScaleStrList[i]);
    }

    /// <summary>
    /// Strict tolerance of 1e-6: e.g. 0.0000005 counts as zero, 0.000001 does not.
    /// </summary>
    public static bool fuzzyZero(double num)
    {
      double fuzz = 0.000001;
      return(num < fuzz && num > -fuzz);
    }

    public static bool fuzzyEq(double x, double y)
    {
      return fuzzyZero(x - y);
    }

    //---IPEdit methods
    public bool IpeIsValidText(InPlaceEditControl edit, String text)
    {
      // The trimmed text is passed through a DBText's TextString, and the value read back is what
      // gets validated, the same way IpeUpdateText stores it.
      String newName = text.Trim();

      DBText dbt = new DBText();
      dbt.TextString = newName;
      newName = dbt.TextString;

      // An empty or unchanged name is rejected; an unchanged name is compared case-sensitively
      // against the editor's original text.
      if ((newName.Length < 1) ||
          (newName.Equals(edit.OriginalText)))
        return false;

      // The duplicate check uses the edited entry's own values and skips editIndex, so only other
      // entries can clash.
      if (IsExistingScale(newName, mScaleNumList[editIndex],
                            mScaleDenomList[editIndex]))
      {
        MessageBoxHelper(ResourceUtil.FormatByLocale(typeof(ScaleListStrings), "scaleAlreadyExists", newName));
        return false;
      }

      return true;
    }

    public void IpeUpdateText(InPlaceEditControl edit, String text)
    {
      String newName = text.Trim();

      DBText dbt = new DBText();
      dbt.TextString = newName;
      newName = dbt.TextString;

      String oldName;

      // Only the current name changes; mOldScaleStrList keeps the original so Write can report the
      // rename.
      oldName = mScaleStrList[editIndex];
      mScaleStrList[editIndex] = newName;
      UpdateReferencedScaleStrings(oldName, newName);
      ScaleListBox.Items[editIndex] = newName;
    }

    private void radioButton_CheckedChanged(object sender, System.EventArgs e)
    {
      // Does nothing while mMeasurement is -1 during construction. Afterwards, since Imperial and
      // Metric are exclusive, each change toggles between systems 0 and 1, saving the old lists
      // and loading the new ones.
      if (mMeasurement >= 0)
      {
        SaveCurrentScales();
        mMeasurement = (mMeasurement == 0) ? 1 : 0;
        LoadCurrentScales();

        // The referenced list is rebuilt because, in default mode, it holds the newly loaded
        // system's unit scale name.
        InitReferencedScalesList();

        ScaleListBox.Items.Clear();
        for (int i = 0; i < scaleCount; i++)
          ScaleListBox.Items.Add(mScaleStrList[i]);

        ScaleListBox.SetSelected(0, true);
      }
    }
  }
}
