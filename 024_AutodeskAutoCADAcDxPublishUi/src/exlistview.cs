using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.AcDxPublishUi
{
    /// <summary>
    /// The ExListView is an extension of the standard ListView that allows
    /// the user to edit the column headers.
    /// </summary>	
    ///
    public class ExListView : ListView
    {
        /// <summary>
        /// This delegate provides the declaration of the event handler for events that are raised by items in the list view.
        /// </summary>
        public delegate void CellEditEventHandler(object sender, ListViewCellEditEventArgs ea);

        #region winapi defs

        // new Windows messages
        protected const int NM_RCLICK = -5;
        protected const int WM_KEYDOWN = 0x0100;
        protected const int WM_NOTIFY = 0x4E;
        protected const int WM_LBUTTONDOWN = 0x0201;
        protected const int WM_LBUTTONUP = 0x0202;
        protected const int VK_LSHIFT = 0xA0;
        protected const int VK_RSHIFT = 0xA1;
        protected const int VK_LCONTROL = 0xA2;
        protected const int VK_RCONTROL = 0xA3;
        protected static int WM_AFTER_ITEM_CHECK;
        protected static int WM_HIDE_CH_TEXTBOX;
        // custom draw
        protected const int WM_ERASEBKGND = 0x0014;
        protected const int CDDS_PREPAINT = 1;
        protected const int CDDS_ITEM = 0x10000;
        protected const int CDDS_SUBITEM = 0x20000;
        protected const int CDDS_ITEMPREPAINT = (CDDS_ITEM | CDDS_PREPAINT);
        protected const int CDDS_SUBITEMPREPAINT = (CDDS_SUBITEM | CDDS_PREPAINT);
        protected const int CDRF_NOTIFYITEMDRAW = 0x00000020;
        protected const int CDRF_DODEFAULT = 0x00000000;
        protected const int CDRF_NOTIFYSUBITEMDRAW = 0x00000020;
        protected const int WM_USER = 0x0400;
        protected const int WM_REFLECT = WM_USER + 0x1C00;
        protected const int OCM__BASE = 0x2000;
        protected const int OCM_NOTIFY = OCM__BASE + WM_NOTIFY;
        protected const int NM_FIRST = 0;
        protected const int NM_CUSTOMDRAW = NM_FIRST - 12;

        protected const int HDN_FIRST = -300;
        private const int HDN_BEGINDRAG = HDN_FIRST - 10;
        protected const int HDN_DIVIDERDBLCLICKA = HDN_FIRST - 5;
        protected const int HDN_DIVIDERDBLCLICKW = HDN_FIRST - 25;
        private const int HDN_ITEMCHANGINGA = HDN_FIRST - 0;
        private const int HDN_ITEMCHANGINGW = HDN_FIRST - 20;
        protected const int SB_HORZ = 0;
        protected const int SB_VERT = 1;
        protected const int GWL_WNDPROC = (-4);
        protected const int GWL_HINSTANCE = (-6);
        protected const int GWL_HWNDPARENT = (-8);
        protected const int GWL_STYLE = (-16);
        protected const int GWL_EXSTYLE = (-20);
        protected const int GWL_USERDATA = (-21);
        protected const int GWL_ID = (-12);

        protected const int DWL_MSGRESULT = 0;
        protected const int DWL_DLGPROC = 4;
        protected const int DWL_USER = 8;

        protected const long WS_VSCROLL	    = 0x00200000L;
        protected const long WS_HSCROLL	    = 0x00100000L;
        protected const int WM_HSCROLL = 0x0114;
        protected const int WM_VSCROLL = 0x0115;
        protected const int WM_SIZE = 0x0005;

        //Hit detection values for SendMessageHitTest
        protected struct HD_HITTESTINFO
        {
	        public ExListView.POINT pt;
	        public int	flags;
	        public int  iItem;
        }

        //information about the point that the cursor is currently located at
        protected struct LVHITTESTINFO
        {
            public ExListView.POINT pt;
            public int flags;
            public int iItem;
            public int iSubItem;
        }

        // to detect mouse clicks
        protected struct NMHDR
        {
            public IntPtr hwndFrom;
            public int idFrom;
            public int code;
        }

        // to detect mouse clicks
        protected struct NMHEADER
        {
            public ExListView.NMHDR hdr;
            public int iItem;
            public int iButton;
            public IntPtr pitem;
        }

        //point (alt. System.Drawing.Point)
        protected struct POINT
        {
            public int x;
            public int y;

            public POINT(Point p) { x = p.X; y = p.Y; }
        }

        //struct used for specifying column information
        protected struct LVCOLUMN
        {
            public int mask;		//Flags indicating valid values
            public int fmt;			//Justification format valid only in 1st column
            public int cx;			//Current width of the column
            public IntPtr pszText;	//Pointer to the text of the column (buffer or text when being written)
            public int cchTextMax;	//Size of text buffer (used when reading values)
            public int iSubItem;	//Subitem that column represents
            public int iImage;		//Index of image to be used with the column
            public int iOrder;		//Specifies the order in which the column appears, leftmost 0 and increment 1 per column
        };

        // custom draw
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
        // custom draw
        protected struct NMCUSTOMDRAW
        {
            public ExListView.NMHDR hdr;
            public int dwDrawStage;
            public IntPtr hdc;
            public ExListView.RECT rc;
            public int dwItemSpec;  // this is control specific, but it's how to specify an item.  valid only with CDDS_ITEM
            public int uItemState;
            public IntPtr lItemlParam;
        }

        // custom draw
        protected struct NMLVCUSTOMDRAW
        {
            public ExListView.NMCUSTOMDRAW nmcd;
            public uint clrText;
            public uint clrTextBk;
            public int iSubItem;
        }

        //values for SendMessageSetColumn
        protected static int LVM_FIRST = 0x1000;
        protected static int LVM_GETHEADER = (LVM_FIRST + 31);
        protected static int LVM_SETCOLUMNORDERARRAY = (LVM_FIRST + 58);
        protected static int LVM_GETCOLUMNORDERARRAY = (LVM_FIRST + 59);
        protected static int LVM_SETCOLUMN = (LVM_FIRST + 96);
        protected static int LVM_HITTEST = (LVM_FIRST + 18);
        protected static int LVM_SCROLL = (LVM_FIRST + 20);
        protected static int LVCF_FMT = 0x0001;
        protected static int LVCF_IMAGE = 0x0010;
        protected static int LVCFMT_IMAGE = 0x0800;
        protected static int LVCFMT_BITMAP_ON_RIGHT = 0x1000;
        protected static int LVCFMT_RIGHT = 1;
        protected static int LVCFMT_JUSTIFYMASK = 0x0003;
        protected static int LVCFMT_COL_HAS_IMAGES = 0x8000;

        //values for SetImageList
        protected static int LVSIL_NORMAL = 0;
        protected static int LVSIL_SMALL = 1;
        protected static int LVSIL_STATE = 2;

        protected static int HDM_FIRST = 0x1200;
        protected static int HDM_HITTEST = (HDM_FIRST + 6);
        protected static int HDM_GETITEMRECT = (HDM_FIRST + 7);
        protected static int HDM_SETIMAGELIST = (HDM_FIRST + 8);
        protected static int HDM_SETBITMAPMARGIN = (HDM_FIRST + 20);
	
        //win api methods
        [DllImport("user32.dll")]
        protected static extern IntPtr SendMessage(			//generic send message function
            IntPtr hWnd,			//handle to destination window
            int msg,		        //message
            IntPtr wParam,    //first message parameter
            IntPtr lParam);	//second message parameter

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        protected static extern int SendMessageHitTest(     //send a message to get information about the point recieved
            IntPtr hWnd,			//the handle to the window
            int msg,		        //the message recieved
            IntPtr wParam,    //first message parameter, message dependent
            ref  ExListView.HD_HITTESTINFO hti);//second message parameter, message dependent


        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        protected static extern bool SendMessageSetColumn(
            IntPtr hWnd, 			//Handle to the headers
            int msg,		        //The message to send
            IntPtr wParam,    //first message parameter, message dependent
            ref ExListView.LVCOLUMN lvc);		//Description of the item

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        protected static extern bool SendMessageGetItemRect(
            IntPtr hWnd,
            int msg,
            int wparam,
            ref ExListView.RECT rect);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        protected static extern int SendMessageItemHitTest(     //send a message to get information about the point recieved
            IntPtr hWnd,			//the handle to the window
            int msg,		        //the message recieved
            IntPtr wParam,    //first message parameter, message dependent
            ref  ExListView.LVHITTESTINFO hti);//second message parameter, message dependent

        [DllImport("user32.dll")]
        protected static extern bool PostMessage(			//generic post message function
            IntPtr hWnd,			//handle to destination window
            int msg,		        //message
            IntPtr wParam,    //first message parameter
            IntPtr lParam);	//second message parameter

        [DllImport("user32.dll", EntryPoint = "GetMessagePos")]
        private static extern uint api_GetMessagePos();

        [DllImport("User32.dll")]
        protected static extern IntPtr ChildWindowFromPoint(
            IntPtr hWndParent,
            POINT Point
            );

        [DllImport("User32.dll")]
        private static extern int GetClassName(
            IntPtr hWnd,
            System.Text.StringBuilder lpString,
            int nMaxCount
            );

        [DllImport("User32.dll")]
        protected static extern bool ScreenToClient(
            IntPtr hWnd,
            ref POINT lpPoint
            );

        [DllImport("user32.dll")]
        protected static extern int GetKeyState(
            int nVirtKey
            );

        [DllImport("User32.dll")]
        protected static extern int RegisterWindowMessage(
            string lpString
            );

        [DllImport("User32.dll")]
        protected static extern IntPtr GetScrollPos(
            IntPtr hwnd,  // handle to window
            int n  // scroll bar flag
            );

        [DllImport("User32.dll")]
        protected static extern long GetWindowLong
        (
            IntPtr hwnd,      // handle of window
            int    nIndex	  // offset of value to retrieve
        );

        protected static string GetClassName(IntPtr h)
        {
            // The buffer capacity passed is MaxCapacity, which is much larger than the 512
            // characters allocated.
            System.Text.StringBuilder buf = new System.Text.StringBuilder(512);
            GetClassName(h, buf, buf.MaxCapacity);
            return buf.ToString();
        }

        protected static Point GetMessagePos()
        {
            uint val = api_GetMessagePos();
            return new Point(LOWORD(val), HIWORD(val));
        }

        /// <summary>
        /// This splits a packed message coordinate. LOWORD takes the low 16 bits and HIWORD the
        /// top 16 bits, both sign extended, so negative coordinates from multiple monitors stay
        /// negative.
        /// </summary>
        protected static int LOWORD(uint val) { return(unchecked((short)(val & 0xFFFF))); }
        protected static int HIWORD(uint val) { return(unchecked((short)(val >> 16))); }


        #endregion


        //default value of the SortOnColumnClick property
        protected bool m_sortOnColumnClick = true;

        //the collection of columns with "extra" elements
        protected ExColumnHeaderCollection m_columns;

        //the column indicies that will show the sorted order
        protected int m_sortColumn = -1;                    //the column to show the arrow image within
        protected SortOrder m_sortOrder = SortOrder.None;   //the image to show in the column header for the column at the corresponding index

        // context menu for header
        protected ContextMenu m_headerContextMenu;

        // last right clicked column index
        protected int m_lastRightClickedColumn = -1;

        // minimun column width for double click auto sizing
        protected const int MIN_VISIBLE_WIDTH = 4;

        //the current image list
        protected ImageList m_imageList;
        protected int m_imageIndexAscending;
        protected int m_imageIndexDescending = 1;// for sortOrder.None we should keep an empty image but Windows headers doesn't accept null images
        protected ArrayList m_filteredColumns = new ArrayList();

        //flag to make sure the imagelist is initialized only once
        private bool m_imageListInitialized = false;

        //textbox for column label and cell editing
        protected System.Windows.Forms.TextBox m_textbox = null;
        private IButtonControl m_holdAcceptButton;
        private IButtonControl m_holdCancelButton;
        private string m_originalText;

        private bool _doubleClickActivation;
 

        //
        // Events
        //

        // The ColummRightClick event indicates that a certain header has been right-clicked.
        public event ColumnClickEventHandler ColumnRightClick;
        // Raised before the header item text box goes into edit mode. The event includes the edited item and the current label. The label is editable.
        public event LabelEditEventHandler BeforeColumnLabelEdit;
        // Raised after the label of a header item has been edited. The event includes the edited item and the current label, which may have been edited.
        public event LabelEditEventHandler AfterColumnLabelEdit;
        // Raised when the column header textbox should be hidden. Practical for disabling cell cliking.
        public event LabelEditEventHandler HideColumnLabelEdit;

        // Raised before a cell goes into edit mode. The event includes the row and column indices and the current cell text. The cell text is editable.
        public event CellEditEventHandler BeforeCellEdit;
        // Raised after the cell text has been edited. The event includes the edited cell's coordinates and the current cell text, which may have been edited.
        public event CellEditEventHandler AfterCellEdit;
        // Raised when the cell label textbox should be hidden. Practical for disabling cell cliking.
        public event CellEditEventHandler HideCellEdit;

        public event ItemCheckEventHandler AfterItemCheck;

        public bool DoubleClickActivation
        {
            get
            {
                return _doubleClickActivation;
            }
            set
            {
                _doubleClickActivation = value;
            }
        }

        #region constructors

        /// <summary>Initializes a new instance of the ExListView class.</summary>
        public ExListView()
        {
            m_columns = new ExColumnHeaderCollection(this, base.Columns);
            InitImageList();

            // Registered message ids are process-wide and the same for a given string, so they are
            // stored in statics and registered once, by the first instance. Zero means not
            // registered yet.
            if (WM_AFTER_ITEM_CHECK == 0)
            {
                WM_AFTER_ITEM_CHECK = RegisterWindowMessage("AcDx_WM_AFTER_ITEM_CHECK");
            }

            if (WM_HIDE_CH_TEXTBOX == 0)
            {
                WM_HIDE_CH_TEXTBOX = RegisterWindowMessage("AcDx_WM_HIDE_CH_TEXTBOX");
            }
        }

        /// <summary>This overrides the dispose method to dispose of unmanaged
        /// resources when the control is being disposed.</summary>
        protected override void Dispose(bool disposing)
        {
            //kill the TB
            if (disposing && m_textbox != null)
            {
                m_textbox.Dispose();
                m_textbox = null;
            }

            base.Dispose(disposing);
        }

        #endregion
        #region sort headerarrow

        /// <summary>Gets the extended collection of columns for the ListView control.</summary>
        public virtual ExColumnHeaderCollection Columns { get {return m_columns; } }

        /// <summary>Raises the ColumnClick event when a column header is clicked.</summary>
        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            // Header clicks are ignored while the edit box is open, so a click meant to finish
            // editing does not also re-sort.
            if (m_textbox != null && m_textbox.Visible )
            {
                return;
            }

            base.OnColumnClick(e);

            if (m_sortOnColumnClick)
            {
                ToggleSortOrder(e.Column);
                this.Sort();
            } 
            else
            {
                m_sortColumn = -1;
            }
        }

        /// <summary>Gets or sets a value that determines if the ListView will automatically sort when a column is clicked.</summary>
        public virtual bool SortOnColumnClick
        {
            get { return m_sortOnColumnClick; }
            set {
                m_sortOnColumnClick = value;

                if (!m_sortOnColumnClick)
                {
                    // Turning off click sorting clears the arrow and the sort state, and passes
                    // None through to the base control.
                    SetColumnSortImage(m_sortColumn, SortOrder.None);
                    Sorting = SortOrder.None;
                    m_sortColumn = -1;
                }
            }
        }

        /// <summary>Gets or sets the index of the column that the ListView is sorting on.</summary>
        public virtual int SortColumn
        {
            get { return m_sortColumn; }
            set { 
                // The arrow is moved from the old column to the new one before the field changes,
                // because UpdateColumnSortImage needs both indices.
                UpdateColumnSortImage(m_sortColumn, value);
                m_sortColumn = value;
            }
        }

        /// <summary>Gets or sets a value indicating how the items in the list and corresponding the Sorting state image are sorted.</summary>
        public virtual new SortOrder Sorting
        {
            get { return m_sortOrder; }
            set
            {
                //we need to update the image in the appropriately sorted column
                if (!m_sortOnColumnClick)
                {
                    base.Sorting = value;
                }
                else if (base.Sorting != SortOrder.None)
                {
                    base.Sorting = SortOrder.None;
                }

                m_sortOrder = value;

                if (m_sortColumn >= 0)
                {
                    UpdateColumnSortImage(m_sortColumn, m_sortColumn);
                }
            }
        }

        /// <summary>Updates the column header state images to reflect the new value.</summary>
        public virtual new void Sort()
        {
            if (!m_sortOnColumnClick)
            {
                base.Sort();
            } 
            else
            {
                //we will assume that columnHeader[m_sortColumn] is the column we want to sort on
                //even if the user put in a different column index, that would be an odd way to call a custom sort
                if (m_sortColumn < 0)
                {
                    return;
                }

                if (this.ListViewItemSorter != null)
                {
                    base.Sort();
                    return;
                }

                // The first sort on a column installs the comparer. ListView sorts as soon as
                // ListViewItemSorter is assigned, and later calls re-sort with the same comparer,
                // which always reads the current SortColumn.
                this.ListViewItemSorter = new ListItemComparer(this);
            }
        }

        protected virtual void UpdateColumnSortImage(int oldIndex, int newIndex)
        {
            // The arrow is cleared from the previous column only when the column actually changes.
            // A direction change on the same column just redraws it.
            if (newIndex != oldIndex)
            {
                SetColumnSortImage(oldIndex, SortOrder.None);
            }

            if (newIndex < 0)
            {
                return;
            }

            SetColumnSortImage(newIndex, Sorting);

            // m_filteredColumns follows the sorted column. It drives the row shading and the
            // header background painting, so it holds the current sort column only.
            m_filteredColumns.Remove(oldIndex);

            if (!m_filteredColumns.Contains(newIndex))
                m_filteredColumns.Add(newIndex);
        }

        protected virtual void ToggleSortOrder(int index)
        {
            // Clicking the column that is already sorted ascending flips it to descending. Any
            // other click starts ascending. Sorting is set before SortColumn so the new arrow is
            // drawn with the new direction.
            if (Sorting == SortOrder.Ascending && m_sortColumn == index)
            {
                Sorting = SortOrder.Descending;
            }
            else
            {
                Sorting = SortOrder.Ascending;
            }

            SortColumn = index;
        }

        // Overridden method that compares only the text values of the sub items
        class ListItemComparer : IComparer
        {
            private ExListView m_lv;
            public ListItemComparer(ExListView lv) { m_lv = lv; }

            public int Compare(object x, object y)
            {
                int result;

                ListViewItem lvi1 = x as ListViewItem;
                ListViewItem lvi2 = y as ListViewItem;
                
                string s1 = ExListView.GetListViewItemText(lvi1, m_lv.SortColumn);
                string s2 = ExListView.GetListViewItemText(lvi2, m_lv.SortColumn);

                // When sorting on column 0 and both texts are empty, check state decides the
                // order: unchecked sorts before checked in ascending order.
                if( m_lv.SortColumn == 0 && s1.Length==0 && s2.Length==0 )
                {
                    if (lvi1.Checked == lvi2.Checked)
                        result = 0;
                    else 
                        result = lvi1.Checked ? 1 : -1;
                }
                else 
                    result = s1.CompareTo(s2);

                // Descending order just negates the ascending comparison, so ties stay equal in
                // both directions.
                if (m_lv.Sorting == SortOrder.Descending)
                {
                    return -1 * result;
                }
                else
                {
                    return result;
                }
            }
        }

        /// <summary>Returns the text of the object in the ListViewItem at the specified index.</summary>
        protected static string GetListViewItemText(ListViewItem lvi, int colIndex)
        {
            // Column 0's text is stored on the item itself. Other columns index SubItems, which
            // throws if the row has fewer sub-items than colIndex.
            if (colIndex == 0)
            {
                return lvi.Text;    // for first column the text is the ListViewItem's text
            }

            return lvi.SubItems[colIndex].Text;
        }


        /// <summary>Initializes the image list used for the "bitmap on the right" header state image</summary>
        protected virtual void InitImageList()
        {
            // The arrow images are built once, because the index fields would otherwise point at
            // the wrong entries if images were added again.
            if (m_imageListInitialized)
            {
                return;
            }

            m_imageListInitialized = true;

            // Both arrows are drawn into a square that is about half the font height, plus 1, on
            // each side. The bitmap is 5 pixels wider than the square to leave a gap beside the
            // header text. For example, a 13-pixel font gives a 7 by 7 triangle in a 12 by 7
            // image.
            Rectangle of = new Rectangle(0, 0, this.FontHeight / 2 + 1, this.FontHeight / 2 + 1);
            const int outline = 0;
            int w1 = of.Width - outline * 2;
            int w2 = w1 / 2;

            if (m_imageList == null)
            {
                m_imageList = new ImageList();
            }

            m_imageList.ImageSize = new Size(of.Width + 5, of.Height);

            Brush b = System.Drawing.Brushes.SlateGray;
            Bitmap bmp = new Bitmap(of.Width + 5, of.Height);

            using(Graphics g = Graphics.FromImage(bmp))
            {
                Point[] parray1 = new Point[3] { new Point(w2 + outline, outline), new Point(w1 + outline, w1 + outline), new Point(outline, w1 + outline) };
                g.FillPolygon(b, parray1);
            }
            
            m_imageList.Images.Add(bmp);
            m_imageIndexAscending = m_imageList.Images.Count - 1;

            bmp = new Bitmap(of.Width + 5, of.Height);
            
            using(Graphics g = Graphics.FromImage(bmp))
            {
                // The descending triangle is inset by 1 pixel at the top and right so it looks the
                // same size as the ascending one.
                Point[] parray2 = new Point[3] { new Point(w2 + outline, w1 + outline), new Point(w1 + outline - 1, 1 + outline), new Point(outline, 1 + outline) };
                g.FillPolygon(b, parray2);           
            }
            
            m_imageList.Images.Add(bmp);
            m_imageIndexDescending = m_imageList.Images.Count - 1;
        }

        /// <summary>Sets the header state image for the specified column.</summary>
        /// <remarks>Limitations:
        /// 1. Does not support different sort images in each column</remarks>
        protected virtual void SetColumnSortImage(int columnIndex, SortOrder order)
        {
            IntPtr hwndHeader = SendMessage(
                this.Handle,
                LVM_GETHEADER,
                System.IntPtr.Zero,
                System.IntPtr.Zero);

            if (hwndHeader == IntPtr.Zero)
            {
                return;
            }

  		    // Ensure the header control has sufficient margins for images.
		    IntPtr wParam_bitmapMargin = new IntPtr(2);
		    SendMessage(
                hwndHeader, 
                HDM_SETBITMAPMARGIN,
                wParam_bitmapMargin,
                IntPtr.Zero);

		    // Create an image list for the Arrows (point up & down) and assign it to the header control.
            SendMessage(
                hwndHeader, 
                HDM_SETIMAGELIST, 
                System.IntPtr.Zero, 
                m_imageList.Handle);

            // Set the column to show the image you want.
            LVCOLUMN lvc = new LVCOLUMN();
		    lvc.mask = LVCF_FMT | LVCF_IMAGE;
            lvc.fmt = LVCFMT_IMAGE | LVCFMT_BITMAP_ON_RIGHT;
            
            switch (order)
            {
                case SortOrder.Ascending:
                    lvc.iImage = m_imageIndexAscending;
                    break;
                case SortOrder.Descending:
                    lvc.iImage = m_imageIndexDescending;
                    break;
                case SortOrder.None:
                    // An image index of -1 removes the arrow while the format flags stay set. The
                    // header does not accept an empty image for the unsorted state.
                    lvc.iImage = -1;
                    break;
                // Any other SortOrder value leaves the column untouched.
                default:
                    return;
            }

		    lvc.cchTextMax = 0;
		    lvc.cx = 0;
		    lvc.iOrder = 0;
		    lvc.iSubItem = 0;
		    lvc.pszText=IntPtr.Zero;

            IntPtr wParam = new IntPtr(columnIndex);

            bool returnVal = SendMessageSetColumn(
		        this.Handle,
		        LVM_SETCOLUMN,
		        wParam,	//the column index
                ref lvc);
        }

        private float GetColumnHeaderWidth(int columnIndex)
        {
            float columnWidth = 0.0f;

            System.Drawing.StringFormat sf = new StringFormat(StringFormat.GenericTypographic);

            using (Graphics g = Graphics.FromHwnd(this.Handle))
            {
                System.Drawing.SizeF size;
                
                string item;
                item = m_columns[columnIndex].Text;
                // The text is measured with a 500-pixel layout width, so text longer than that
                // wraps and is measured as narrower than it is.
                size = g.MeasureString(item, this.Font, 500, sf);
                columnWidth = size.Width;
                if (m_imageList != null)
                {
                    // The header width reserves room for the sort arrow image plus 10 pixels of
                    // padding.
                    columnWidth += m_imageList.ImageSize.Width + 10;
                }
            }

            return columnWidth;
        }

        /// <summary>Returns the maximum width of a cell in the specified column.</summary>
        /// <param name="columnIndex">The index of the column to search.</param>
        public virtual int GetMaxCellWidth(int columnIndex, bool bIncludeHeader)
        {
            float columnWidth = 0.0f;

            System.Drawing.StringFormat sf = new StringFormat(StringFormat.GenericTypographic);
            
            using( Graphics g = Graphics.FromHwnd(this.Handle) )
            {
                System.Drawing.SizeF size;


                if (bIncludeHeader)
                {
                    columnWidth = GetColumnHeaderWidth(columnIndex);
                }

                foreach (ListViewItem item in this.Items)
                {
                    string sText = GetListViewItemText(item, columnIndex);
                        
                    size = g.MeasureString(sText, this.Font, 500, sf);

                    if (size.Width > columnWidth)
                    {
                        columnWidth = size.Width;
                    }
                }
            }

            // 10 pixels are added to the widest text. The header width is only counted when
            // bIncludeHeader is set, and it already has its own padding.
            return (int)columnWidth + 10;
        }




        #endregion sort headerarrows
        #region column reordering

        /// <summary>[ExColumnHeader extension] Return an array of column header indices in display order.</summary>
        public virtual int[] GetColumnIndicesInDisplayOrder()
        {
            
            int cnt = this.Columns.Count;

            // With no columns an empty array is returned, and no native call is made.
            if (cnt == 0)
            {
                return new int[0];
            }

            // The array is pinned for the duration of the native call so the list view can write
            // into it. It is always freed in finally, even on early return.
            GCHandle indexHandle = new GCHandle();

            try
            {
                int[] intArray  = new int[cnt];
                indexHandle = GCHandle.Alloc(intArray, GCHandleType.Pinned);
                IntPtr indices = Marshal.UnsafeAddrOfPinnedArrayElement(intArray, 0);
                IntPtr wParam = new IntPtr(cnt);
                IntPtr returnValue = SendMessage(this.Handle, LVM_GETCOLUMNORDERARRAY, wParam, indices);

                // A zero return means the order could not be read, and null is returned rather
                // than a partial array. Callers such as GetColumnHeadersInDisplayOrder dereference
                // the result.
                if(returnValue == IntPtr.Zero)
                {
                    return null;
                }

                return intArray;
                
            } finally {
                if(indexHandle.IsAllocated)
                {
                    indexHandle.Free();
                }
            }
        }

        /// <summary>[ExColumnHeader Extension] Set the input array of column indices to be in the display order.</summary>
        public virtual void SetColumnIndicesInDisplayOrder(int[] indices)
        {
            int cnt = this.Columns.Count;

            if (cnt == 0)
            {
                return;
            }

            GCHandle indexHandle = new GCHandle();

            try
            {
                indexHandle = GCHandle.Alloc(indices, GCHandleType.Pinned);
                IntPtr indicesPtr = Marshal.UnsafeAddrOfPinnedArrayElement(indices, 0);
                // The count passed is the column count, not indices.Length, so indices must hold
                // at least that many entries. The native call reads that many entries from the
                // pinned array.
                IntPtr wParam = new IntPtr(cnt);
                IntPtr returnValue = SendMessage(this.Handle, LVM_SETCOLUMNORDERARRAY, wParam, indicesPtr);
            } finally {
                if(indexHandle.IsAllocated)
                {
                    indexHandle.Free();
                }
            }
        }

        /// <summary>[ExColumnHeader Extension] Return an array of Headers in the display order.</summary>
        public virtual ExColumnHeader[] GetColumnHeadersInDisplayOrder()
        {
            int[] indices = GetColumnIndicesInDisplayOrder();
            int cnt = indices.Length;
            ExColumnHeader[] headers = new ExColumnHeader[cnt];

            for(int i=0;i<cnt;i++)
            {
                headers[i] = (ExColumnHeader) this.m_columns[indices[i]];
            }

            return headers;
        }
        #endregion column_reordering

        /// <summary>Custom functions for not visible listview's editing box</summary>
        public virtual void EndEditBox() 
        {
			HideColumnLabelEditTextbox();
		}

        /// <summary>The header context menu to show when right-clicking a column header.</summary>
        public virtual ContextMenu HeaderContextMenu
        {
            get { return m_headerContextMenu; }
            set { m_headerContextMenu = value; }
        }

        /// <summary>The last right-clicked column index or -1</summary>
        public virtual int LastRightClickedColumn
        {
            get { return m_lastRightClickedColumn; }
            set { m_lastRightClickedColumn = value; }
        }
                
        /// <summary>Raises the ColumnRightClick event when a column header is right-clicked.</summary>
        protected virtual void OnColumnRightClick(ColumnClickEventArgs ea)
        {
            try
            {
                m_lastRightClickedColumn = ea.Column;

                if (ColumnRightClick != null)
                {
                    Delegate[] dl = ColumnRightClick.GetInvocationList();
                    if (dl != null && dl.Length > 0)
                        this.ColumnRightClick(this, ea);
                }

                if (m_headerContextMenu != null)
                {
                    // The header menu opens at the cursor position of the current message, in
                    // client coordinates, after ColumnRightClick handlers have run.
                    System.Drawing.Point p = this.PointToClient(GetMessagePos());
                    m_headerContextMenu.Show(this, p);
                }
            }
            catch (Exception e)
            {        
                 throw(e);
            }
        }


        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);

            if (Items == null || Items.Count == 0 || ice.Index >= Items.Count)
                return;

            bool newChecked = ice.NewValue == CheckState.Checked;

            // ItemCheck fires before the Checked property changes. If the item still differs from
            // NewValue, the change has not happened yet, so a registered message is posted. It is
            // handled after the native toggle completes, and AfterItemCheck is raised from there.
            if (newChecked != Items[ice.Index].Checked)
            { // the checkbox doesn't suit the 'Checked' state yet ( so 'ItemCheck is after toggling the checkbox )
                PostMessage(this.Handle, WM_AFTER_ITEM_CHECK, new IntPtr(ice.Index), new IntPtr(newChecked ? 1: 0));
            }
        }


        protected virtual int GetColumnHeaderFromPoint(System.Drawing.Point lvClientPoint) 
        {
            // first find the ListView header control window
            IntPtr hwndParent = this.Handle;
            IntPtr hwndHeader = ChildWindowFromPoint(hwndParent, new POINT(lvClientPoint));

            if(hwndHeader == System.IntPtr.Zero) 
            {
                return -1;
            }

            string hwndHeaderClass = GetClassName(hwndHeader);
            
            // Only a hit on the header child window counts. A point in the item area yields -1.
            if(hwndHeaderClass.CompareTo("SysHeader32") != 0) 
            {
                return -1;
            }

            // find where we clicked on the header control window
            Point point = this.PointToScreen(lvClientPoint);
            POINT ptScreen = new POINT(point);
            ScreenToClient(hwndHeader, ref ptScreen);

            HD_HITTESTINFO hti = new HD_HITTESTINFO();
            hti.pt = ptScreen;
            IntPtr wParam = new IntPtr(0);	//null
            // HDM_HITTEST returns the hit item, or -1 when the point is outside every header item.
            int	hwndTarget = SendMessageHitTest(
                hwndHeader,					//where to send the message
                HDM_HITTEST,				//what kind of message to send
                wParam,						//param 1
                ref hti);					//param 2

	        if (hwndTarget < 0)
	        {
                return -1;
	        }
        	
	        return hti.iItem;
        }

        protected virtual bool GetColumnHeaderRect(int index, out System.Drawing.Rectangle rect) 
        {
            rect = new System.Drawing.Rectangle();
            // Negative indices return false with an empty rectangle, so callers must check the
            // result before using rect.
            if (index < 0)
            {
                return false;
            }

            // first find the ListView header control window
            IntPtr hwndParent = this.Handle;
            IntPtr hwndHeader = SendMessage(hwndParent, ExListView.LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);

            if (hwndHeader == System.IntPtr.Zero)
            {
                return false;
            }

            RECT r = new RECT();
            bool returnvar = SendMessageGetItemRect(hwndHeader, ExListView.HDM_GETITEMRECT, index, ref r);

            if (!returnvar) 
            {
                return false;
            }

            rect.X = r.left;
            rect.Y = r.top;
            rect.Width = r.right - r.left;
            rect.Height = r.bottom - r.top;

            return true;            
        }

        #region winapi callbacks

        /// <summary>The win api message handling subroutine.</summary>
        protected override void WndProc(ref Message m)
        {
            // This handles the posted after-check message: WParam is the item index and LParam is
            // 1 for checked. The event fires only if the item now really holds the posted state,
            // so a toggle that was reverted or overridden in the meantime raises nothing.
            if (m.Msg == WM_AFTER_ITEM_CHECK)
            {
                int itemIndex = m.WParam.ToInt32();
                bool newChecked = m.LParam.ToInt32() != 0;

                // The item may have been removed between the post and this message, so the index
                // is checked against the current count.
                if (Items != null && itemIndex < Items.Count)
                {
                    bool checkState = Items[itemIndex].Checked;
                
                    if (checkState == newChecked)
                    {   // the check state is OK, fire the event
                        if (AfterItemCheck != null)
                        {
                            Delegate[] dl = AfterItemCheck.GetInvocationList();
                            if (dl != null && dl.Length > 0)
                            {
                                AfterItemCheck(this, new ItemCheckEventArgs(itemIndex, newChecked ? CheckState.Checked : CheckState.Unchecked, checkState ? CheckState.Checked : CheckState.Unchecked));
                            }
                        }
                    }
                }
        
                return;
            }

            // This message is posted by m_textbox_done rather than hiding inline. Hiding happens
            // after the current key or validation handling has finished with the textbox.
            if (m.Msg == WM_HIDE_CH_TEXTBOX )
            {
                HideColumnLabelEditTextbox();
                return;
            }

            switch (m.Msg)
            {
                // Resizing or scrolling moves the header and cells out from under the edit box, so
                // any open edit is closed.
                case WM_SIZE:
                case WM_HSCROLL:
                case WM_VSCROLL:
                    HideColumnLabelEditTextbox();
                    break;
                case WM_NOTIFY: 
                    NMHDR nmhdr = (NMHDR)Marshal.PtrToStructure(m.LParam, typeof(NMHDR));

                    // Starting a header drag or resize also closes the edit box, for the same
                    // reason.
                    if( nmhdr.code == HDN_BEGINDRAG || nmhdr.code == HDN_ITEMCHANGINGA || nmhdr.code == HDN_ITEMCHANGINGW )
                    {
                        HideColumnLabelEditTextbox();
                    }
                    
                    // The same LParam is read again as an NMHEADER. Its code field overlays
                    // nmhdr.code, and iItem is only meaningful for header notifications.
                    NMHEADER nmhead = (NMHEADER) m.GetLParam( typeof(NMHEADER) );
                    if (nmhead.hdr.code == NM_RCLICK)
                    {
                        // NM_RCLICK carries no coordinates, so the cursor position at the time of
                        // the message is used to find the column.
                        System.Drawing.Point p = GetMessagePos();
                        int column = this.GetColumnHeaderFromPoint(this.PointToClient(p));
                        
                        if (column >= 0)
                        {
                            ColumnClickEventArgs cea = new ColumnClickEventArgs(column);
                            OnColumnRightClick(cea);
                        }
                    }
                    else if (nmhead.hdr.code == HDN_DIVIDERDBLCLICKW)
                    {
                        // Columns at or below MIN_VISIBLE_WIDTH are treated as hidden. A divider
                        // double-click on them is swallowed so auto-size does not reveal them.
                        System.Windows.Forms.ColumnHeader header = m_columns[nmhead.iItem];
                        if(header.Width <= MIN_VISIBLE_WIDTH)
                            return;
                        
                        //---call the base WndProc to resize column to fit 
                        base.WndProc(ref m);
                        
                        header = m_columns[nmhead.iItem];

                        int autoWidth = (int)GetColumnHeaderWidth(nmhead.iItem) + 10;

                        if (autoWidth > header.Width)
                        {
                            //--- set the column width to fit to the header
                            m_columns[nmhead.iItem].Width = autoWidth;
                            // Returns here because base.WndProc has already run for this message.
                            // Falling through would process it a second time.
                            return;
                        }
                    }
                    break;

                case WM_LBUTTONDOWN:
                case WM_LBUTTONUP:
                   m.LParam = HandleMousePick(m.LParam);
                   break;

                // custom draw
                case WM_ERASEBKGND:
                    if (View == System.Windows.Forms.View.Details)
                    {
                        foreach (int colIndex in m_filteredColumns)
                        {
                            System.Drawing.Rectangle r;
                            GetColumnHeaderRect(colIndex, out r);
                            // This fills the sorted column's header rectangle on the background
                            // device context. The rectangle is empty if GetColumnHeaderRect fails.
                            Graphics g = Graphics.FromHdc(m.WParam);
                            g.FillRectangle(new SolidBrush(System.Drawing.Color.Purple), r);
                        }
                    }

                    break;

                case OCM_NOTIFY:
                    nmhdr = (NMHDR) m.GetLParam( typeof(NMHDR));
                    int code = nmhdr.code;

                    switch(code)
                    {
                        case NM_CUSTOMDRAW:
                            NotifyListCustomDraw(ref m);
                            break;
                    }
                    break;
            }

            base.WndProc(ref m);
        }

        // custom draw
        private bool NotifyListCustomDraw(ref Message m)
        {
            m.Result = (IntPtr)CDRF_DODEFAULT;

            NMCUSTOMDRAW nmc = (NMCUSTOMDRAW)m.GetLParam(typeof(NMCUSTOMDRAW));
            IntPtr hWndHeader = this.Handle;

            // Only custom-draw notifications that originate from this list view are answered. The
            // header sends its own custom-draw notifications with a different source window.
            if (nmc.hdr.hwndFrom != this.Handle) return false;

            switch (nmc.dwDrawStage)
            {
              // CDRF_NOTIFYITEMDRAW and CDRF_NOTIFYSUBITEMDRAW have the same value, 0x20. The
              // returned flag is the same at both the prepaint and item stages, and in both cases
              // it requests the next, finer stage.
              case CDDS_PREPAINT:
                     m.Result = (IntPtr)CDRF_NOTIFYITEMDRAW; // ask for notification for the item
                break;

              case CDDS_ITEMPREPAINT:
                  m.Result = (IntPtr)CDRF_NOTIFYSUBITEMDRAW; // ask for notification for the given item
                break;


              case CDDS_SUBITEMPREPAINT: // gelen alt itemların backcolorlarını  filteredColumnda varsa değiştirdiim yer
                NMLVCUSTOMDRAW nmcd = (NMLVCUSTOMDRAW)m.GetLParam(typeof(NMLVCUSTOMDRAW));
                
                // dwItemSpec is the row being drawn. The bounds check guards against rows reported
                // while the item collection is shorter.
                if (nmcd.nmcd.dwItemSpec < Items.Count)
                {
                   ListViewItem lvi = Items[nmcd.nmcd.dwItemSpec];
                    
                    // Only sub-item 0 sets the row colour. ListViewItem.BackColor applies to the
                    // whole row, so the row is shaded only when column 0 is in m_filteredColumns.
                    if (nmcd.iSubItem == 0)
                    {
                        lvi.BackColor = m_filteredColumns.Contains(nmcd.iSubItem) ? Color.WhiteSmoke : this.BackColor;
                    }

                }
                break;
            }

            return false; // let the default handler do the default thing
        }

        /// <summary>The GetItemFromPoint routine calls SendMessage to find the HD structure.</summary>
        public int GetItemFromPoint(Point pnt)
        {

            LVHITTESTINFO hti = new LVHITTESTINFO();

            hti.pt.x = pnt.X;
            hti.pt.y = pnt.Y;
            return SendMessageItemHitTest( this.Handle, LVM_HITTEST, System.IntPtr.Zero, ref hti);
        }

        //handle mouse hit test for edit
        private IntPtr HandleMousePick(System.IntPtr lparam)
        {
            if (m_columns.Count <= 1)
                return lparam;

            // With Shift or Ctrl held, a left click is moved onto the right edge of column 0 by
            // rewriting the x coordinate to that column's width and keeping y. The native list
            // then treats the click as landing on the first column, so multi-selection works from
            // any cell. For example, with column 0 at 120 pixels wide and a click at (300, 45),
            // the message is passed on as (120, 45).
            if ((short)GetKeyState(VK_LSHIFT) < 0 || (short)GetKeyState(VK_RSHIFT) < 0  ||
                (short)GetKeyState(VK_LCONTROL) < 0 || (short)GetKeyState(VK_RCONTROL) < 0)
            {
                int val = lparam.ToInt32();
                
                int lo = LOWORD((uint)val);
                int hi = HIWORD((uint) val);
                int col0Width = m_columns[0].Width;
                // Only the high word (y) is kept. The low word is replaced by col0Width, which is
                // assumed to fit in 16 bits.
                int x = (hi & 0xFFFF) << 16;
                val = col0Width | x;

                lparam = new IntPtr(val);
            }

            return lparam;
        }
        #endregion winapi_callbacks


        #region editing
        /// <summary>Allows the caller to edit the label of the specified item.</summary>
        public virtual void EditColumnLabel(int index)
        {
            //Initiates label editing of the specified column header. 
            //This gives the column the focus and places an edit control over the column header to receive the new label.

            HideColumnLabelEditTextbox();

            System.Drawing.Rectangle itemRect;
            if(!GetColumnHeaderRect(index, out itemRect))
            {
                return;
            }

            // Before-edit handlers may cancel or replace the label. The box opens with the label
            // as they left it, while m_originalText keeps the unedited header text for change
            // detection.
            LabelEditEventArgs lbe = new LabelEditEventArgs(index, m_columns[index].Text);
            OnBeforeColumnLabelEdit(lbe);

            if (lbe.CancelEdit)
            {
                return;
            }

            m_originalText = m_columns[index].Text;

            ShowColumnLabelEditTextbox(index, lbe.Label);
        }

        public virtual void EditCell(int rowIndex, int colIndex)
        {
            HideColumnLabelEditTextbox();

            ExColumnHeader header = this.Columns[colIndex];

            // Columns without AllowCellEdit never open an editor.
            if (!header.AllowCellEdit)
            {
                return;
            }


            System.Drawing.Rectangle hdrRect;

            if (!GetColumnHeaderRect(colIndex, out hdrRect))
            {
                return;
            }

            // This reads SubItems directly, so it expects colIndex to be within the row's
            // sub-items. Column 0 maps to SubItems[0], the item text.
            string sDefault = this.Items[rowIndex].SubItems[colIndex].Text;

            ListViewCellEditEventArgs lbee = new ListViewCellEditEventArgs(rowIndex, colIndex, sDefault);

            OnBeforeCellEdit(lbee);

            if (lbee.CancelEdit)
            {
                return;
            }

            m_originalText = sDefault;

            ShowCellEditTextbox(rowIndex, colIndex, lbee.Label);
        }


        //
        // Event Raising methods
        //
        /// <summary>Raises the BeforeColumnLabelEdit event before the header item text box goes into edit mode.</summary>
        protected virtual void OnBeforeColumnLabelEdit(LabelEditEventArgs ea)
        {
            try
            {
                if (BeforeColumnLabelEdit != null)
                {
                    Delegate[] dl = BeforeColumnLabelEdit.GetInvocationList();

                    if (dl != null && dl.Length > 0)
                        this.BeforeColumnLabelEdit(this, ea);

                    // A cancel from a before-edit handler also closes any box that is still
                    // showing.
                    if (ea.CancelEdit)
                    {
                        HideColumnLabelEditTextbox();
                    }
                }
            }
            catch (Exception e)
            {
                throw(e);
            }
        }

        /// <summary>Raises the AfterColumnLabelEdit event after the label of a header item has been edited.</summary>
        protected virtual void OnAfterColumnLabelEdit(LabelEditEventArgs ea)
        {
            try
            {
                if (AfterColumnLabelEdit != null)
                {
                    Delegate[] dl = AfterColumnLabelEdit.GetInvocationList();

                    if (dl != null && dl.Length > 0)
                        this.AfterColumnLabelEdit(this, ea);
                }
            }
            catch (Exception e)
            {
                throw(e);
            }
        }

        /// <summary>Raises the HideColumnLabelEdit event when the column header textbox should be hidden.</summary>.
        protected virtual void OnHideColumnLabelEdit(LabelEditEventArgs ea)
        {
            try
            {
                if (HideColumnLabelEdit != null)
                {
                    Delegate[] dl = HideColumnLabelEdit.GetInvocationList();

                    if (dl != null && dl.Length > 0)
                        this.HideColumnLabelEdit(this, ea);
                }
            }
            catch (Exception e)
            {
                throw(e);
            }
        }

        /// <summary>Occurs before the item label editing begins.</summary>
        /// <param name="e">A LabelEditEventArgs that contains data related to this event. 
        /// The following LabelEditEventArgs properties provide information specific to this event.        
        /// Label - Gets the text of the item to edit. 
        /// Item (inherited from LabelEditEventArgs) - Gets the zero-based index of the item to edit. 
        /// CancelEdit - Gets or sets the value indicating whether the label edit has been canceled.</param>
        protected override void OnBeforeLabelEdit(LabelEditEventArgs e)
        {
            bool bAllowLabelEdit = false;

            // Cell editing is used only if at least one column allows it. Otherwise the standard
            // label edit for column 0 proceeds.
            for (int i = 0; i < Columns.Count; i++)
            {
                if (Columns[i].AllowCellEdit)
                {
                    bAllowLabelEdit = true;
                    break;
                }
            }



            if (!bAllowLabelEdit)
            {

                base.OnBeforeLabelEdit(e);
                return;
            }

            // The message position is used because the label-edit notification has no mouse
            // coordinates. Adding 4 to x moves the point just inside the row so the hit test finds
            // the item.
            System.Drawing.Point p = this.PointToClient(GetMessagePos());
            p.X += 4;

            int rowIndex = this.GetItemFromPoint(p);
            // Setting y to 2 aims the point at the header strip. GetColumnHeaderFromPoint then
            // uses the header to resolve which column the x falls in.
            p.Y = 2;
            int colIndex = this.GetColumnHeaderFromPoint(p);
            if (colIndex >= 0 && rowIndex >= 0)
            {
                this.EditCell(rowIndex, colIndex);
            }

            // The built-in label edit is always cancelled here. Editing goes through the custom
            // textbox (via EditCell) instead of the native edit control.
            e.CancelEdit = true;
        }
        
        /// <summary>Raises the HideCellEdit event when the cell label textbox should be hidden.</summary>.
        protected virtual void OnHideCellEdit(ListViewCellEditEventArgs ea)
        {
            try
            {
                if (HideCellEdit != null)
                {
                    Delegate[] dl = HideCellEdit.GetInvocationList();

                    if (dl != null && dl.Length > 0)
                        this.HideCellEdit(this, ea);

                    if (ea.CancelEdit)
                    {
                        HideColumnLabelEditTextbox();
                    }
                }
            }
            catch (Exception e)
            {
                throw(e);
            }

        }

        /// <summary>Raises the BeforeCellEdit event before a cell goes into edit mode.</summary>.
        protected virtual void OnBeforeCellEdit(ListViewCellEditEventArgs ea)
        {
            try
            {
                if (BeforeCellEdit != null)
                {
                    Delegate[] dl = BeforeCellEdit.GetInvocationList();

                    if (dl != null && dl.Length > 0)
                        this.BeforeCellEdit(this, ea);

                    if (ea.CancelEdit)
                    {
                        HideColumnLabelEditTextbox();
                    }
                }
            }
            catch (Exception e)
            {
                throw(e);
            }
        }

        /// <summary>Raises the AfterCellEdit event after the cell text has been edited.</summary>.
        protected virtual void OnAfterCellEdit(ListViewCellEditEventArgs ea)
        {
            try
            {
                if (AfterCellEdit != null)
                {
                    Delegate[] dl = AfterCellEdit.GetInvocationList();

                    if (dl != null && dl.Length > 0)
                        this.AfterCellEdit(this, ea);
                }
            }
            catch (Exception e)
            {
                throw(e);
            }

        }


        //winapi methods
        //Summary: initializes the TextBox used for column header and cell editing
        private void InitTextBox()
        {
            if (m_textbox == null)
            {
                m_textbox = new TextBox();
                m_textbox.Visible = false;
                // The textbox is created once and reused for both header and cell edits. Its
                // handlers are attached only on that first creation.
                m_textbox.Parent = this;

                m_textbox.KeyDown += new KeyEventHandler(m_textbox_KeyDown);
                m_textbox.Validating += new CancelEventHandler(m_textbox_Validating);
                m_textbox.Validated += new EventHandler(m_textbox_Validated);
            }
        }

        //Summary: Shows the TextBox over the specified column header
        private bool ShowColumnLabelEditTextbox(int colIndex, string sDefault)
        {

            InitTextBox();

            System.Drawing.Rectangle hdrRect;

            if (!GetColumnHeaderRect(colIndex, out hdrRect))
            {
                HideColumnLabelEditTextbox();
                return false;
            }

            // Tag holds (row, column). A row of -1 marks a header edit, and m_textbox_done and
            // HideColumnLabelEditTextbox use it to choose which events to raise.
            m_textbox.Tag = new System.Drawing.Point(-1, colIndex);

            m_textbox.Bounds = hdrRect;

            m_textbox.Text = sDefault;
            m_textbox.Enabled = true;
            m_textbox.Visible = true;
            m_textbox.BringToFront();
            m_textbox.Focus();
            m_textbox.SelectAll();

            // temporarily disable accept and cancel buttons
            Form parentForm = this.FindForm();
            if(parentForm != null)
            {
                m_holdAcceptButton = parentForm.AcceptButton;
                m_holdCancelButton = parentForm.CancelButton;
                parentForm.AcceptButton = null;
                parentForm.CancelButton = null;
            }

            return true;
        }

        //Summary: Shows the TextBox over the specified cell
        private bool ShowCellEditTextbox(int rowIndex, int colIndex, string sDefault)
        {
            System.Drawing.Rectangle itemRect = this.GetItemRect(rowIndex);
            System.Drawing.Rectangle hdrRect;

            if (!GetColumnHeaderRect(colIndex, out hdrRect))
            {
                HideColumnLabelEditTextbox();
                return false;
            }

            // The cell rectangle takes x and width from the header item and y and height from the
            // row, so the box covers exactly one cell.
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(hdrRect.X, itemRect.Y, hdrRect.Width,itemRect.Height);

            InitTextBox();

            m_textbox.Tag = new System.Drawing.Point(rowIndex, colIndex);

            m_textbox.Bounds = rect;

            m_textbox.Text = sDefault;
            m_textbox.Enabled = true;
            m_textbox.Visible = true;
            m_textbox.BringToFront();
            m_textbox.Focus();
            m_textbox.SelectAll();

            // temporarily disable accept and cancel buttons
            Form parentForm = this.FindForm();
            if(parentForm != null)
            {
                m_holdAcceptButton = parentForm.AcceptButton;
                m_holdCancelButton = parentForm.CancelButton;
                parentForm.AcceptButton = null;
                parentForm.CancelButton = null;
            }

            return true;
        }

        //Summary: Hide the column header editing textbox
        private void HideColumnLabelEditTextbox()
        {
            // Hiding is a no-op when the box is already hidden. This is what makes repeated calls
            // from scroll, size and posted messages harmless, and stops the hide events from
            // firing twice.
            if (m_textbox == null || !m_textbox.Visible)
            {
                return;
            }

            m_textbox.Enabled = false;
            m_textbox.Visible = false;
            m_textbox.CausesValidation = true;
            m_textbox.SendToBack();
            // The size is collapsed to zero as well as the box being hidden, so the box cannot
            // catch input at its old place.
            m_textbox.Width = 0;
            m_textbox.Height = 0;

            // Restore accept and cancel buttons
            Form parentForm = this.FindForm();
            if (parentForm != null)
            {
                parentForm.AcceptButton = m_holdAcceptButton;
                parentForm.CancelButton = m_holdCancelButton;
            }

            m_originalText = null;

            System.Drawing.Point p = (System.Drawing.Point)m_textbox.Tag;
            
            int rowIndex = p.X;
            int colIndex = p.Y;

            // The hide events always carry a null label. Only the row and column identify what was
            // being edited.
            if (rowIndex == -1)
            {
                string lab = null;
 
                LabelEditEventArgs lbe = new LabelEditEventArgs(colIndex, lab);
                OnHideColumnLabelEdit(lbe);
            }
            else
            {
                string txt = null;
                ListViewCellEditEventArgs lbee = new ListViewCellEditEventArgs(rowIndex, colIndex, txt);
                OnHideCellEdit(lbee);
            }
        }

        //Summary: The Validating event is raised when the textbox control loses focus
        //         This triggers the cell/header editing completion event only if
        //         the textbox is enabled.
        private void m_textbox_Validating(object sender, CancelEventArgs e)
        {
            // Losing focus commits the edit as if Return were pressed. If a handler cancelled,
            // m_textbox_done re-enables the box, and validation is then cancelled so focus stays
            // in it.
            if (m_textbox.Enabled)
            {
                m_textbox_done(false);
            }

            if (m_textbox.Enabled)
            {
                e.Cancel = true;
                m_textbox.Focus();
            }
        }

        //Summary: The Validated event is raised when the textbox control finishes validating its content
		private void m_textbox_Validated(object sender, EventArgs e)
		{
		}

        //Summary: Key down event for textbox
		private void m_textbox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				m_textbox_done(false);
			}
			else if (e.KeyCode == Keys.Escape)
			{
				m_textbox_done(true);
			}
		}

        /// <summary>
        /// This function 
        ///     1) Saves the contents of the text box into the list and 
        ///     2) Turns off the Textbox.
        /// </summary>
        /// <param name="cancel">true = restore the previous value to Textbox</param>
        private void m_textbox_done(bool cancel)
        {
            System.Drawing.Point p = (System.Drawing.Point)m_textbox.Tag;
            
            int rowIndex = p.X;
            int colIndex = p.Y;

            // A negative column means nothing valid is being edited, so the box is just hidden.
            if (colIndex < 0)
            {
                HideColumnLabelEditTextbox();
                return;
            }

            string lab = null;

            // lab stays null when the edit was cancelled or the text did not change. Handlers and
            // the apply step below treat null as no change, so the text is not rewritten.
            if (!cancel && m_originalText.CompareTo(m_textbox.Text) != 0)
            {           
                    lab = m_textbox.Text;
            }


            // The textbox is disabled before raising After*Edit. The Validating handler checks
            // Enabled, so this stops a focus change during the handler from completing the edit
            // twice.
            bool bWasVisible = m_textbox.Enabled;
            m_textbox.Enabled = false;

            bool bCanceled = false;
            if (rowIndex == -1)
            {
                LabelEditEventArgs lbe = new LabelEditEventArgs(colIndex, lab);
                OnAfterColumnLabelEdit(lbe);

                bCanceled = lbe.CancelEdit;

                if (!bCanceled && lbe.Label != null)
                {
                    m_columns[lbe.Item].Text = lbe.Label;
                }
            }
            else
            {
                ListViewCellEditEventArgs lbee = new ListViewCellEditEventArgs(rowIndex, colIndex, lab);
                OnAfterCellEdit(lbee);

                bCanceled = lbee.CancelEdit;

                if (!bCanceled && lbee.Label != null)
                {        
                    ListViewItem lvi = this.Items[rowIndex];
                    lvi.SubItems[colIndex].Text = lbee.Label;
                }
            }

            // On success, hiding is deferred by posting. On cancel, the box stays open and takes
            // focus again so the user can keep editing.
            if (!bCanceled)
            {
                PostMessage(this.Handle, WM_HIDE_CH_TEXTBOX, IntPtr.Zero, IntPtr.Zero);
            }
            else
            {
                if (bWasVisible)
                {
                    m_textbox.Enabled = true;
                    m_textbox.Focus();
                } 
            }
        }
        #endregion

        public bool IsVerticalScrollBarVisible
        {
            get
            {
                // This tests the window style bit for the scroll bar. The style reflects whether
                // the native control currently shows it.
                return ((GetWindowLong(this.Handle, GWL_STYLE) & WS_VSCROLL) == WS_VSCROLL);
            }
        }

        public bool IsHorizontalScrollBarVisible
        {
            get
            {
                return ((GetWindowLong(this.Handle, GWL_STYLE) & WS_HSCROLL) == WS_HSCROLL);
            }
        }



        /// <summary>
        /// The ExColumnHeaderCollection class wraps a standard ColumnHeaderCollection and
        /// provides access to additional properties and methods in our extended column headers
        /// </summary>
        public class ExColumnHeaderCollection : ListView.ColumnHeaderCollection
        {
            //the standard Headers
            private ListView.ColumnHeaderCollection m_columns;

            /// <summary>Initializes a new instance of the ExColumnHeaderCollection class.</summary>
            public ExColumnHeaderCollection(ExListView owner, ListView.ColumnHeaderCollection columns) : base(owner)
            {
                // All members forward to the list view's own column collection. This wrapper and
                // base.Columns therefore always see the same headers.
                m_columns = columns;
            }

            /// <summary>Initializes a new instance of the ExColumnHeaderCollection class.</summary>
            public ExColumnHeaderCollection(ExListView owner) : base(owner)
            {
                m_columns = new ListView.ColumnHeaderCollection(owner);
            }


            /// <summary>Adds an element into the collection.</summary>
            public virtual int Add(ExColumnHeader value)
            {
                return m_columns.Add(value);
            }

            /// <summary>This function adds a new column header to the ListView.</summary>
            public override System.Windows.Forms.ColumnHeader  Add(string str, int width, System.Windows.Forms.HorizontalAlignment textAlign)
            {
                ExColumnHeader columnHeader = new ExColumnHeader();
                columnHeader.Text = str;
                columnHeader.Width= width;
                columnHeader.TextAlign = textAlign;

                int index = Add(columnHeader);
                // The indexer casts with as, so non-ExColumnHeader entries, which
                // Add(ColumnHeader) refuses, would read as null.
                return (ColumnHeader)this[index];
            }

            /// <summary>Adds a column with the given text (default width), as an ExColumnHeader.</summary>
            public override System.Windows.Forms.ColumnHeader Add(string str)
            {
                return Add(str, 60, System.Windows.Forms.HorizontalAlignment.Left);
            }

            /// <summary>Inserts an element into the collection at the specified index.</summary>
            public virtual void Insert(int index, ExColumnHeader val)
            {
                m_columns.Insert(index, val);
            }

            /// <summary>Inserts an element into the collection at the specified index.</summary>
            new public virtual void Insert(int index, string str, int width, System.Windows.Forms.HorizontalAlignment textAlign)
            {
                ExColumnHeader columnHeader = new ExColumnHeader();
                columnHeader.Text = str;
                columnHeader.Width= width;
                columnHeader.TextAlign = textAlign;

                m_columns.Insert(index, columnHeader);
            }

            /// <summary>Copies the elements of an array to the end of the collection.</summary>
            public virtual void AddRange(ExColumnHeader[] values)
            {
                m_columns.AddRange(values);
            }

            new public virtual ExColumnHeader this[int index]
            {
                get { return m_columns[index] as ExColumnHeader; }
            }

            /// <summary>Gets the number of column headers in the collection.</summary>
            public virtual int Count { get { return m_columns.Count; } }
            
            public virtual bool IsReadOnly { get { return m_columns.IsReadOnly; } }

            /// <summary>Removes all objects from this ExListView control.</summary>
            public override void Clear()
            {
                m_columns.Clear();
            }

            /// <summary>Determines if the header is contained in this collection.</summary>
            new public bool Contains(System.Windows.Forms.ColumnHeader value)
            {
                return m_columns.Contains(value);
            }

            /// <summary>Gets a Enumerator for this collection.</summary>
            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return (System.Collections.IEnumerator)m_columns.GetEnumerator();
            }

            /// <summary>Gets the index of the specified object in the ExColumnHeaderCollection.</summary>
            new public int IndexOf(System.Windows.Forms.ColumnHeader value)
            {
                return m_columns.IndexOf(value);
            }

            /// <summary>Removes an element from the collection.</summary>
            public override void Remove(System.Windows.Forms.ColumnHeader column)
            {
                m_columns.Remove(column);
            }

            /// <summary>Removes an element from the collection at the specified index.</summary>
            public override void RemoveAt(int index)
            {
                m_columns.RemoveAt(index);
            }

            /// <summary>Adds an element into the collection.</summary>
            public override int Add(ColumnHeader value)
            {
                if(!( value is ExColumnHeader ))
                {
                    throw new ArgumentException("Object is not an ExColumnHeader");
                }

                return m_columns.Add(value);
            }

            /// <summary>Inserts an element into the collection at the specified index.</summary>
            new public virtual void Insert(int index, ColumnHeader val)
            {
                if(!(val is ExColumnHeader))
                {
                    throw new ArgumentException("Object is not an ExColumnHeader");
                }

                m_columns.Insert(index,val);
            }

            /// <summary>
            /// Each header goes through Add, so one that is not an ExColumnHeader throws partway
            /// through, and the earlier ones stay added.
            /// </summary>
            public override void AddRange(ColumnHeader[] values)
            {
                foreach(ColumnHeader  i in values)
                {
                    this.Add(i);
                }
            }
        }
    }
}
