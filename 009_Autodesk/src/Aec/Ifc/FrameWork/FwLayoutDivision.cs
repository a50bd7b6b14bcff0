/*
 * Plain data holders for a layout grid. FwLayoutDivision holds start and end offsets, a cell
 * dimension, cell-adjustment flags, a cell count, baseline and base-height division settings, and
 * a list of FwLayoutGrid entries, each an index and an offset. FwLayoutInfill describes a panel
 * infill: offset, thickness, X and Y flips, and a style type and name given as strings. Fields
 * keep their C# defaults (0, false and null) until set, and no setter checks the values it
 * receives. Both disposable classes have an empty Dispose(bool), so their Dispose() only
 * suppresses finalization.
 */
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwLayoutDivision : System.IDisposable
    {
        /**************************** Data Members *****************************/
        private string m_name;
        private double m_startOffset;
        private double m_endOffset;
        private double m_cellDimension;
        private bool m_autoAdjustCells;
        private bool m_adjustStartCell;
        private bool m_adjustMiddleCell;
        private bool m_adjustEndCell;
        private bool m_maintainCellDim;

        /// <summary>
        /// Exposed through the public property m_NumOfCell, used by that name as written; nothing
        /// here keeps it in step with GridList.Count.
        /// </summary>
        private int m_numOfCell;

        /// <summary>
        /// Null until GridList is set, because the constructor does not create a list.
        /// </summary>
        private IList<FwLayoutGrid> m_gridList;
        private bool m_divideBaseline;
        private double m_baselineOffset;
        private bool m_divideBaseHeight;
        private double m_baseHeightOffset;

        public FwLayoutDivision() 
        {
            
        }

        private void ReleaseResources() 
        {
        }

        public string Name {
            set { m_name = value; }
            get { return m_name; }
        }
        public double StartOffset 
        {
            set{ m_startOffset = value;}
            get { return m_startOffset; }
        }
        public double EndOffset 
        {
            set { m_endOffset = value; }
            get { return m_endOffset; }
        }
        public double CellDimension 
        {
            set { m_cellDimension = value; }
            get { return m_cellDimension; }
        }
        public bool AutoAdjustCells 
        {
            set { m_autoAdjustCells = value; }
            get { return m_autoAdjustCells; }
        }
        public  bool AdjustStartCell 
        {
            set { m_adjustStartCell = value; }
            get { return m_adjustStartCell; }
        }
        public bool AdjustMiddleCell 
        {
            set { m_adjustMiddleCell = value; }
            get { return m_adjustMiddleCell; }
        }
        public bool AdjustEndCell 
        {
            set { m_adjustEndCell = value; }
            get { return m_adjustEndCell; }
        }
        public bool MaintainCellDim 
        {
            set { m_maintainCellDim = value; }
            get { return m_maintainCellDim; }
        }
        /// <summary>
        /// A property that reads and writes m_numOfCell; the name has the field-style prefix but
        /// the member is a property.
        /// </summary>
        public int m_NumOfCell 
        {
            set { m_numOfCell = value; }
            get { return m_numOfCell; }
        }
        public IList<FwLayoutGrid> GridList 
        {
            set { m_gridList = value; }
            get { return m_gridList; }
        }
        public bool DivideBaseline 
        {
            set { m_divideBaseline = value; }
            get { return m_divideBaseline; }
        }
        public double BaselineOffset
        {
            set { m_baselineOffset = value; }
            get { return m_baselineOffset; }
        }
        public bool DivideBaseHeight 
        {
            set { m_divideBaseHeight = value; }
            get { return m_divideBaseHeight; }
        }
        public double BaseHeightOffset 
        {
            set { m_baseHeightOffset = value; }
            get { return m_baseHeightOffset; }
        }
        /// <summary>
        /// Empty; disposing a division does not touch GridList or its entries.
        /// </summary>
        protected virtual void Dispose (bool disposing)
        {
        }
        public void Dispose ()
        {
            Dispose (true);
            System.GC.SuppressFinalize (this);
            System.GC.KeepAlive (this);
        }
    }

    /// <summary>
    /// A single grid entry. Neither Index nor Offset is checked for range or uniqueness, so
    /// duplicates and negative values are stored as given.
    /// </summary>
    public class FwLayoutGrid
    {
        private int m_index;
        private double m_offset;
        public int Index {
            set { m_index = value; }
            get { return m_index; }
        }
        public double Offset {
            set { m_offset = value; }
            get { return m_offset; }
        }
    }

    /// <summary>
    /// Carries the settings of one infill. StyleType and StyleName are free strings; no style
    /// object is looked up.
    /// </summary>
    public class FwLayoutInfill : System.IDisposable
    {
        /**************************** Data Members *****************************/
        private string m_name;
        private double m_offset;
        private double m_panelThickness;
        private bool m_flipX;
        private bool m_flipY;
        private string m_styleType;
        private string m_styleName;

        public FwLayoutInfill() {
        }

        private void ReleaseResources() 
        {
        }

        public string Name 
        {
            set { m_name = value; }
            get { return m_name; }
        }

        public double Offset
        {
            set { m_offset = value; }
            get { return m_offset; }
        }
        public double PanelThickness
        {
            set { m_panelThickness = value; }
            get { return m_panelThickness; }
        }
        public bool FlipX
        {
            set { m_flipX = value; }
            get { return m_flipX; }
        }
        public bool FlipY
        {
            set { m_flipY = value; }
            get { return m_flipY; }
        }
        public string StyleType
        {
            set { m_styleType = value; }
            get { return m_styleType; }
        }
        public string StyleName
        {
            set { m_styleName = value; }
            get { return m_styleName; }
        }
        /// <summary>
        /// Empty, like the other layout holders, so Dispose() here only calls GC.SuppressFinalize
        /// and GC.KeepAlive.
        /// </summary>
        protected virtual void Dispose (bool disposing)
        {
        }
        public void Dispose ()
        {
            Dispose (true);
            System.GC.SuppressFinalize (this);
            System.GC.KeepAlive (this);
        }
    }
}
