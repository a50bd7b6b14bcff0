/*
 * Plain data holders that describe how a layout is assigned. An FwLayoutAssignment names one
 * division assignment and three lists: cell assignments, frame assignments and mullion
 * assignments. A cell assignment can point to another FwLayoutAssignment, so assignments can nest.
 * A division assignment points to an FwLayoutDivision. None of these classes creates or checks its
 * members, and disposal releases none of them.
 */
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwLayoutAssignment : System.IDisposable
    {
        /**************************** Data Members *****************************/
        private string m_name;
        private FwDivisionAssignment m_divisionAssignment;
        /// <summary>
        /// The constructor does not create any of the lists; each one stays null until a setter
        /// assigns it, so readers must check for null.
        /// </summary>
        private IList<FwCellAssignment> m_CellAssignmentList;
        private IList<FwFrameAssignment> m_FrameAssignmentList;
        private IList<FwMullionAssignment> m_MullionAssignmentList;

        /**************************** Interface Implementation ***************************/

        public FwLayoutAssignment()
        {
        }

        private void ReleaseResources() 
        {
        }

        public string Name
        {
            set { m_name = value; }
            get { return m_name; }
        }
        public FwDivisionAssignment DivisionAssignment
        {
            get { return m_divisionAssignment; }
            set { m_divisionAssignment = value; }
    	}
        public IList<FwCellAssignment> CellAssignmentList
        {
            get { return m_CellAssignmentList; }
            set { m_CellAssignmentList = value; }
        }

        public IList<FwFrameAssignment> FrameAssignmentList
        {
            get { return m_FrameAssignmentList; }
            set { m_FrameAssignmentList = value; }
        }

        public IList<FwMullionAssignment> MullionAssignmentList
        {
            get { return m_MullionAssignmentList; }
            set { m_MullionAssignmentList = value; }
        }

        /// <summary>
        /// Empty; disposing an assignment leaves the division, the cells and any nested assignments
        /// untouched.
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

    public class FwDivisionAssignment
    {
        private string m_name;
        private FwLayoutDivision m_usingDivision;

        public string Name
        {
            set{ m_name = value; }
            get { return m_name; }
        }
        public FwLayoutDivision UsingDivision
        {
            set { m_usingDivision = value; }
            get { return m_usingDivision; }
        }
    }

    public class FwCellAssignment
    {
        private string m_name;
        /// <summary>
        /// Refers back to the FwLayoutAssignment type, so an assignment tree can be as deep as
        /// callers build it; no cycle check is made.
        /// </summary>
        private FwLayoutAssignment m_usingAssignment;
        public string Name {
                set { m_name = value; }
                get { return m_name; }
        }

        public FwLayoutAssignment UsingAssignment {
                set { m_usingAssignment = value; }
                get { return m_usingAssignment; }
        }    
    }

    public class FwFrameAssignment
    {
        private string m_name;
        public string Name
        {
            set { m_name = value; }
            get { return m_name; }
        }
    }

    public class FwMullionAssignment
    {
        private string m_name;
        public string Name
        {
            set { m_name = value; }
            get { return m_name; }
        }
    }
}
