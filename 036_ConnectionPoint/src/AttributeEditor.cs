/*
 * Shows the properties of a connection point attached to a block reference in a two-column grid,
 * lets the user edit them and writes them back when OK is pressed. The constructor builds the
 * controls, wraps the block reference in ConnectionPointReferenceUtil and fills the grid from its
 * property dictionary, skipping hidden keys. Pipe size, pipe units and end type become combo-box
 * cells bound to lists from ConnectorUtils, and all other keys become text cells. The unit and
 * size row indices and the _unit field are shared between handlers, so that picking a unit reloads
 * the size list. Save reads the rows back by their Tag key and merges them into the current
 * properties.
 */
using System;
using System.Windows.Forms;
using Autodesk.Interop.ConnectionPoint;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;

public class AttributeEditor : System.Windows.Forms.Form
{
    private System.Windows.Forms.DataGridView _myDataGridView;
    private ConnectionPointReferenceUtil _cp;
    /// <summary>
    /// When true, InitializeConnectorData makes the whole grid read-only and greys its background.
    /// </summary>
    private bool _isFromXRef;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOK;
    /// <summary>
    /// Current pipe unit value: it is first read from the stored properties and later replaced by
    /// cb_SelectedIndexChanged. GetBindingSource compares it with IDS_ABC_IMPERIAL to choose feet
    /// or millimetres for the size list.
    /// </summary>
    private string _unit;
    /// <summary>
    /// Combo-box editing control of the cell being edited, or null for text editors. It is
    /// reassigned on every EditingControlShowing.
    /// </summary>
    private System.Windows.Forms.ComboBox _cb;
    /// <summary>
    /// These keys match the property dictionary keys and are also stored in cell style tags, where
    /// the handlers read them to tell the combo rows apart.
    /// </summary>
    private const string PIPE_SIZE = "Pipe Size";
    private const string PIPE_UNIT = "Pipe Units";
    private const string END_TYPE = "End Type";
    private const string DOMAIN = "Domain";
    private Label label1;
    private Button buttonHelp;
    private Button AdvancedBtn;
    private Label label2;
    private Label DWGHandleLable;
    private Label label5;
    private Label GUIDLable;
    private Label RegAppNameLable;
    private Label label4;
    private Label label3;
    private System.Windows.Forms.TableLayoutPanel LayerOut;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    /// <summary>
    /// -1 means the row was never created. cb_SelectedIndexChanged returns early while the size
    /// index is still -1.
    /// </summary>
    private int _pipeUnitRowIndex =-1;
    private int _pipeSizeRowIndex = -1;


    public AttributeEditor(BlockReference br, bool isFromXRef)
    {
        // Must run before InitializeDataGridContents, which adds columns and rows to the grid
        // created here.
        InitializeComponent();
        _cp = new ConnectionPointReferenceUtil(br);
        _isFromXRef = isFromXRef;
        InitializeDataGridContents();
    }

    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttributeEditor));
            this._myDataGridView = new System.Windows.Forms.DataGridView();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.AdvancedBtn = new System.Windows.Forms.Button();
            this.DWGHandleLable = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.GUIDLable = new System.Windows.Forms.Label();
            this.RegAppNameLable = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LayerOut = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this._myDataGridView)).BeginInit();
            this.LayerOut.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _myDataGridView
            // 
            this._myDataGridView.AllowUserToDeleteRows = false;
            this._myDataGridView.AllowUserToResizeRows = false;
            this._myDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._myDataGridView.BackgroundColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this._myDataGridView, "_myDataGridView");
            this._myDataGridView.MultiSelect = false;
            this._myDataGridView.Name = "_myDataGridView";
            this._myDataGridView.RowHeadersVisible = false;
            this._myDataGridView.RowTemplate.Height = 24;
            this._myDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this._myDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._myDataGridView_CellClick);
            this._myDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this._myDataGridView_CellEndEdit);
            this._myDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._myDataGridView_CellValidating);
            this._myDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._myDataGridView_DataError);
            this._myDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridView_EditingControlShowing);
            this._myDataGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Grid_MouseUp);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // AdvancedBtn
            // 
            resources.ApplyResources(this.AdvancedBtn, "AdvancedBtn");
            this.AdvancedBtn.BackgroundImage = Autodesk.Interop.ConnectionPoint.LocalResources.ChovrenDown;
            this.AdvancedBtn.FlatAppearance.BorderSize = 0;
            this.AdvancedBtn.Name = "AdvancedBtn";
            this.AdvancedBtn.UseVisualStyleBackColor = true;
            this.AdvancedBtn.Click += new System.EventHandler(this.AdvancedBtn_Click);
            // 
            // DWGHandleLable
            // 
            resources.ApplyResources(this.DWGHandleLable, "DWGHandleLable");
            this.DWGHandleLable.Name = "DWGHandleLable";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // GUIDLable
            // 
            resources.ApplyResources(this.GUIDLable, "GUIDLable");
            this.GUIDLable.Name = "GUIDLable";
            // 
            // RegAppNameLable
            // 
            resources.ApplyResources(this.RegAppNameLable, "RegAppNameLable");
            this.RegAppNameLable.Name = "RegAppNameLable";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // LayerOut
            // 
            resources.ApplyResources(this.LayerOut, "LayerOut");
            this.LayerOut.Controls.Add(this._myDataGridView, 0, 1);
            this.LayerOut.Controls.Add(this.label1, 0, 0);
            this.LayerOut.Controls.Add(this.panel1, 0, 2);
            this.LayerOut.Controls.Add(this.panel2, 0, 3);
            this.LayerOut.Name = "LayerOut";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.AdvancedBtn);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.DWGHandleLable);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.GUIDLable);
            this.panel2.Controls.Add(this.RegAppNameLable);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.LayerOut);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AttributeEditor";
            ((System.ComponentModel.ISupportInitialize)(this._myDataGridView)).EndInit();
            this.LayerOut.ResumeLayout(false);
            this.LayerOut.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

    }

    private void InitializeDataGridContents()
    {
        if (this._cp.BlockReference == null)
        {
            // Only a message is shown here; InitializeConnectorData still runs afterwards.
            MessageBox.Show(LocalResources.IDS_ABC_BLOCK_NULL);
        }

        InitializeConnectorData();
    }

    private List<BindingObject> GetBindingSource(string key)
    {
        // Any string other than the imperial resource selects millimetres, including null when no
        // unit property was found.
        Autodesk.AutoCAD.DatabaseServices.Unit u = _unit == LocalResources.IDS_ABC_IMPERIAL ? Autodesk.AutoCAD.DatabaseServices.Unit.Feet : Autodesk.AutoCAD.DatabaseServices.Unit.Millimeters;
        switch (key)
        {
            case PIPE_SIZE:
                return ConnectorUtils.LoadNominalSizes(u);    
            case PIPE_UNIT:
                return ConnectorUtils.LoadUnits();
            case END_TYPE:
                return ConnectorUtils.LoadEndTypes();
            default:
                // For other keys the caller leaves the combo cell's value unset, because it checks
                // for a null data source.
                return null;
        }
    }

    private void InitializeConnectorData()
    {
        if (_isFromXRef)
        {
            _myDataGridView.ReadOnly = _isFromXRef;
            _myDataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
        }

        DataGridViewColumn colDes = new DataGridViewColumn(new DataGridViewTextBoxCell());
        colDes.HeaderText = LocalResources.IDS_ABC_GRID_COL_NAME;
        colDes.ReadOnly = true;
        colDes.DefaultCellStyle.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Microsoft Sans Serif"), 8, System.Drawing.FontStyle.Bold);
        DataGridViewColumn colValue = new DataGridViewColumn(new DataGridViewTextBoxCell());
        colValue.HeaderText = LocalResources.IDS_ABC_GRID_COL_VALUE;

        _myDataGridView.Columns.Add(colDes);
        _myDataGridView.Columns.Add(colValue);
        // Doubles the default header height.
        _myDataGridView.ColumnHeadersHeight *= 2;
        _myDataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;

        Dictionary<string, string> properties = _cp.GetProperties();

        // _unit is read before any row is built, so the pipe-size list matches the stored unit no
        // matter where Pipe Size falls in the dictionary order.
        if (properties.ContainsKey(PIPE_UNIT))
        {
            this._unit = properties[PIPE_UNIT];
        }

        System.Collections.Specialized.StringCollection hp = ConnectorUtils.GetHiddenProperties();
        foreach (KeyValuePair<string, string> kvp in properties)
        {
            if (!hp.Contains(kvp.Key))
            {
                if (kvp.Key == PIPE_SIZE || kvp.Key == PIPE_UNIT || kvp.Key == END_TYPE)
                {
                    DataGridViewTextBoxCell textCell = new DataGridViewTextBoxCell();
                    textCell.Value = ConnectorUtils.GetPropertyNameDisplayName(kvp.Key);
                    DataGridViewComboBoxCell viewCell = new DataGridViewComboBoxCell();
                    viewCell.DataSource = GetBindingSource(kvp.Key);
                    viewCell.ValueMember = "ValueMember";
                    viewCell.DisplayMember = "DisplayMember";
                    // The style tag marks the cell kind for EditingControlShowing and
                    // CellValidating, while row.Tag keeps the key for Save.
                    viewCell.Style.Tag = kvp.Key;
                    if (viewCell.DataSource != null)
                    {
                        viewCell.Value = kvp.Value;
                    }

                    DataGridViewRow row = new DataGridViewRow();
                    row.Cells.Add(textCell);
                    row.Cells.Add(viewCell);
                    row.Tag = kvp.Key;
                    // Rows.Add returns the index of the new row, which is recorded below for the
                    // unit and size rows.
                    int rt = _myDataGridView.Rows.Add(row);

                    //Record pipe Unit & Size row index
                    if (kvp.Key == PIPE_UNIT)
                    {
                        _pipeUnitRowIndex = rt;
                    }
                    else if (kvp.Key == PIPE_SIZE)
                    {
                        _pipeSizeRowIndex = rt;
                    }
                }
                else
                {
                    int index = _myDataGridView.Rows.Add(new String[] {
                        ConnectorUtils.GetPropertyNameDisplayName(kvp.Key),
                        kvp.Value
                    });

                    _myDataGridView.Rows[index].Tag = kvp.Key;

                    // The Domain row is shown but cannot be edited.
                    if (kvp.Key == DOMAIN)
                    {
                        _myDataGridView.Rows[index].ReadOnly = true;
                        _myDataGridView.Rows[index].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
                    }
                }
            }
        }

        // Fills the labels that appear when the extra details are expanded.
        RegAppNameLable.Text = this._cp.Name;
        GUIDLable.Text = this._cp.Guid.ToString();
        DWGHandleLable.Text = this._cp.AttachedTo.ToString();
    }

    void Grid_MouseUp(object sender, MouseEventArgs e)
    {
        DataGridView grid = (DataGridView)sender;
        DataGridView.HitTestInfo hitTest = grid.HitTest(e.X, e.Y);
        // Only writes the hit-test result to the console.
        Console.WriteLine(hitTest);
        Console.WriteLine(hitTest.Type);
        Console.WriteLine(hitTest.RowIndex);
        Console.WriteLine(hitTest.ColumnIndex);
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
        Save();
        Close();
    }

    private void AdvancedBtn_Click(object sender, EventArgs e)
    {
       // Toggles the last row style of LayerOut between a height of 0 and 100 and swaps the
       // chevron image to match.
       RowStyle rs = LayerOut.RowStyles[LayerOut.RowCount - 1];
       if (rs.Height == 0)
       {
           this.AdvancedBtn.BackgroundImage = LocalResources.ChovrenUp;
           rs.Height = 100;
       }
       else
       {
           this.AdvancedBtn.BackgroundImage = LocalResources.ChovrenDown;
           rs.Height = 0;
       }
    }

    public void Save()
    {
        try
        {
            // Without a block reference nothing is read or written.
            if (this._cp.BlockReference == null)
            {
                return;
            }

            // Starts from the stored properties, so hidden keys, which never get rows, keep their
            // values.
            Dictionary<string, string> properties = this._cp.GetProperties();
            foreach (DataGridViewRow row in this._myDataGridView.Rows)
            {
                if (!row.IsNewRow)
                {
                    // The first cell holds the display name from GetPropertyNameDisplayName; the
                    // row tag holds the property key, and the name text is used only when no key
                    // was recorded.
                    object con = row.Cells[0].Value;
                    object val = row.Cells[1].Value;

                    // A row with an empty name or value cell is skipped, so the stored value for
                    // that key stays unchanged.
                    if (con == null || val == null)
                    {
                        continue;
                    }

                    string pName = row.Tag != null ? row.Tag.ToString() : con.ToString(); 
                    string pValue = val.ToString();

                    // Empty keys are ignored. An existing key is overwritten and a new key is
                    // added.
                    if (pName.Length > 0)
                    {
                        if (properties.Keys.Contains(pName))
                        {
                            properties[pName] = pValue;
                        }
                        else
                        {
                            properties.Add(pName, pValue);
                        }
                    }
                }
            }

            // All changes are written in one call after every row has been merged.
            this._cp.SetProperties(properties);
        }
        catch (System.Exception ex) 
        {
            // Any failure is only shown as a message. buttonOK_Click still closes the dialog
            // afterwards.
            MessageBox.Show(ex.Message);    
        }
    }

    private void DataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
        // The as-cast leaves _cb null when the editor is a text box.
        _cb = e.Control as System.Windows.Forms.ComboBox;
        if (_cb != null && this._pipeUnitRowIndex == this._myDataGridView.CurrentCell.RowIndex)
        {
            // Removing the handler before adding it keeps repeated edits of the unit cell from
            // attaching it more than once.
            _cb.SelectedIndexChanged -= new EventHandler(cb_SelectedIndexChanged);
            _cb.SelectedIndexChanged += new EventHandler(cb_SelectedIndexChanged);
        }

        if (_cb != null && e.CellStyle.Tag != null)
        {
            if (e.CellStyle.Tag.ToString() == PIPE_SIZE || e.CellStyle.Tag.ToString() == END_TYPE)
            {
                // DropDown lets the user type a size or end type that is not in the list;
                // CellValidating then adds it.
                _cb.DropDownStyle = ComboBoxStyle.DropDown;
            }
        }
    }

    private void cb_SelectedIndexChanged(object sender, EventArgs e)
    {
        ComboBox comboBox = sender as ComboBox;
        // _unit is updated before GetBindingSource is called, so choosing the imperial unit, for
        // example, loads the feet size list.
        _unit = (comboBox.SelectedItem as BindingObject).ValueMember.ToString();

        IList<BindingObject> lst = GetBindingSource(PIPE_SIZE);
        if (_pipeSizeRowIndex < 0)
        {
            return;
        }
        DataGridViewComboBoxCell cell = this._myDataGridView.Rows[_pipeSizeRowIndex].Cells[1] as DataGridViewComboBoxCell;

        if (cell != null && lst != null)
        {
            cell.DataSource = lst;
            cell.ValueMember = "ValueMember";
            cell.DisplayMember = "DisplayMember";
            // The size is reset to the first entry of the new list, since the old value may not
            // exist in it.
            cell.Value = lst.First().ValueMember;
        }
    }

    private void _myDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        if (_cb != null)
        {
            // Detaching the handler here stops later edits of other combo cells from reloading the
            // size list.
            _cb.SelectedIndexChanged -= new EventHandler(cb_SelectedIndexChanged);
        }

        if (e.RowIndex != _myDataGridView.NewRowIndex)
        {
            // Locks the name cell once editing ends; CellClick unlocks it only for the new row.
            _myDataGridView.Rows[e.RowIndex].Cells[0].ReadOnly = true;
        }
    }
    private void _myDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        if (e.RowIndex < 0)
        {
            return;
        }
        //New Added row Cell[0] is readonly just allow to set it to false;
        if (e.ColumnIndex == 0)
        {
            if (_myDataGridView.NewRowIndex == e.RowIndex)
            {
                DataGridViewRow r = _myDataGridView.Rows[e.RowIndex];
                r.Cells[e.ColumnIndex].ReadOnly = false;
            }
            else
            {
                return;
            }
        }

        // Opens the editor on a single click and, when the editor is a combo box, drops its list
        // open.
        _myDataGridView.BeginEdit(true);
        if (_cb != null)
        {
            _cb.DroppedDown = true;
        }
    }

    private void _myDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
       DataGridViewComboBoxCell cell = _myDataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
       if (cell != null && cell.Style.Tag != null)
       {
           try
           {
               // FormattedValue is the text the user typed or chose.
               string newString = e.FormattedValue.ToString();
               List<BindingObject> lst = cell.DataSource as List<BindingObject>;
               //Pipe Size
               if (cell.Style.Tag.ToString() == PIPE_SIZE)
               {
                   // Strips the SubFix suffix so that a displayed size such as a number followed
                   // by SubFix parses as the bare number.
                   newString = newString.Replace(ConnectorUtils.SubFix, "").Trim();

                   double dm;
                   if (!double.TryParse(newString, out dm))
                   {
                       // On text that is not a number, the method returns without changing the
                       // list or the cell.
                       MessageBox.Show(LocalResources.IDS_ABC_ERR_INPUT_ND);
                       return;
                   }

                   BindingObject obj = new BindingObject();
                   obj.ValueMember = newString;
                   obj.DisplayMember = BindingObject.GetNDFormatValue(newString);

                   // If the list already holds an equal entry, only the cell value is set.
                   if (lst.Contains(obj))
                   {
                       cell.Value = newString;
                       return;
                   }

                   // Appends the typed entry and reassigns the data source, so the combo cell
                   // accepts a value that was not in the list before.
                   lst.Add(obj);
                   cell.DataSource = lst;

               }
               else if (cell.Style.Tag.ToString() == END_TYPE)
               {
                   BindingObject obj = new BindingObject();
                   obj.ValueMember = newString;
                   obj.DisplayMember = newString;

                   if (lst.Contains(obj))
                   {
                       cell.Value = newString;
                       return;
                   }

                   lst.Add(obj);
                   cell.DataSource = lst;

               }

               // Reached for both Pipe Size and End Type after a new entry is added, and for Pipe
               // Units with no list change.
               cell.Value = newString;

           }
           catch
           {
               // Any exception cancels validation, which keeps focus in the cell.
               e.Cancel = true;
           }
       }
    }

    private void _myDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
        // Handling the event stops the grid from showing its default error dialog for values that
        // do not match a cell's list.
        e.Cancel = false;
    }

    private void buttonHelp_Click(object sender, EventArgs e)
    {
        // Opens the host application's help at the topic named by this keyword.
        Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(null, "AutodeskConnectionPoint");
    }
}
