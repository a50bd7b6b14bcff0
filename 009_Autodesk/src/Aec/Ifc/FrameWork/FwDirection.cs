using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// Represents a direction 
    /// </summary>
    public class FwDirection : FwGeometry
    {
        private FwVector m_directionRatios;

        /// <summary>
        /// Loading constructor
        /// </summary>
        /// <param name="hOdDirection"></param>
        unsafe public FwDirection(OdDAIObjectId* hOdDirection) : base(hOdDirection)
        {
            System.Boolean bNoThrow = false;
            try
            {
                // Initialize runs before Dim is forced to 3, so a loaded direction is always
                // three-dimensional whatever the direction ratios give.
                this.Initialize();
                this.Dim = 3;
                bNoThrow = true;
            }
            finally
            {
                if ( ! bNoThrow )
                    base.Dispose(true); //we've failed to crate a valid instance, make sure the HDL is freed
            }
        }

        /// <summary>
        /// 2D Direction Constructor
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public FwDirection(double x, double y)
        {
            // The ratios are set before Initialize, which reads their dimension; a 2D direction
            // gets Dim 2.
            this.m_directionRatios = new FwVector(x, y);
            Boolean bNoThrow = false;
            try
            {
                this.Initialize();
                bNoThrow = true;
            }
            finally
            {
                if ( ! bNoThrow )
                    base.Dispose(true); //we've failed to crate a valid instance, make sure the HDL is freed
            }
        }

        /// <summary>
        /// 3D Direction Constructor
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        public FwDirection(double x, double y, double z)
        {
            this.m_directionRatios = new FwVector(x, y, z);
            Boolean bNoThrow = false;
            try
            {
                this.Initialize();
                bNoThrow = true;
            }
            finally
            {
                if ( ! bNoThrow )
                    base.Dispose(true); //we've failed to crate a valid instance, make sure the HDL is freed
            }
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="p"></param>
        public FwDirection(FwDirection p) : base(p)
        {
            // The direction ratio vector is shared with the source, not cloned.
            this.m_directionRatios = p.m_directionRatios;
            Boolean bNoThrow = false;
            try
            {
                this.Initialize();
                bNoThrow = true;
            }
            finally
            {
                if ( ! bNoThrow )
                    base.Dispose(true); //we've failed to crate a valid instance, make sure the HDL is freed
            }
        }

        private void Initialize()
        {
            // Dim follows the ratio vector when one is set; otherwise the caller sets it.
            if (m_directionRatios != null)
                this.Dim = m_directionRatios.Dim;
            this.GeometryType = enumGeoType.kDirection;
        }

        private void Destroy()
        {
        }

        public override FwGeometry Clone()
        {
            return new FwDirection(this);
        }

        /// <summary>
        /// Returns true if 2 directions are equal, taking into account precision
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [return : MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Anything that is not an FwDirection, including null, compares unequal.
            FwDirection dir = obj as FwDirection;
            if (dir == null)
                return false;
            // Each component may differ by up to the configured precision. With tolerance 0.001,
            // (1, 0, 0) equals (1.0005, 0, 0) but not (1.002, 0, 0).
            double tol = FwConfigurator.GetInstance().Precision;
            // Comparing one component at a time gives a box-shaped tolerance rather than a
            // distance, and the relation is not transitive: with tolerance 0.001, 0 equals 0.0008
            // and 0.0008 equals 0.0016, but 0 does not equal 0.0016.
            if (Math.Abs(m_directionRatios.X - dir.m_directionRatios.X) > tol)
            {
                GC.KeepAlive(this);
                GC.KeepAlive(dir);
                return false;
            }
            if (Math.Abs(m_directionRatios.Y - dir.m_directionRatios.Y) > tol)
            {
                GC.KeepAlive(this);
                GC.KeepAlive(dir);
                return false;
            }
            // Z is compared for 2D directions too, so a 2D and a 3D direction can compare equal
            // when their other components match.
            if (Math.Abs(m_directionRatios.Z - dir.m_directionRatios.Z) > tol)
            {
                GC.KeepAlive(this);
                GC.KeepAlive(dir);
                return false;
            }
            GC.KeepAlive(this);
            return true;
        }

        ///<summary>
        ///The X-component of the direction
        ///</summary>
        public double X
        {
            get
            {
                double returnResult = this.m_directionRatios.X;
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        ///<summary>
        ///The Y-component of the direction
        ///</summary>
        public double Y
        {
            get
            {
                double returnResult = this.m_directionRatios.Y;
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        ///<summary>
        ///The Z-component of the direction
        ///</summary>
        public double Z
        {
            get
            {
                double returnResult = this.m_directionRatios.Z;
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        ///<summary>
        ///The dimension of the direction
        ///</summary>
        public int Dimension
        {
            get
            {
                int returnResult = m_directionRatios.Dim;
                GC.KeepAlive(this);
                return returnResult;
            }
        }

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Nothing of this class is released, since the ratio vector may be shared with copies;
			// only the base class releases its handle.
			if (disposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}
    }
}
