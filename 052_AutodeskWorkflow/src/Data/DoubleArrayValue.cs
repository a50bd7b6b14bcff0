using System;

namespace Autodesk.Workflow.Data
{
    /// <summary>
    /// A wrapper around a value stored into an array of doubles.
    /// </summary>
    public class DoubleArrayValue
    {
        /// <summary>
        /// Backing array shared with every vector view taken from this value; writes through a view
        /// land in it.
        /// </summary>
        private double[] _arr;
        /// <summary>
        /// Stride between components: component i sits at Offset + Dimension * i.
        /// </summary>
        private int _dim;
        private int _offset;

        /// <summary>
        /// A single value starting at index 0 with stride 1.
        /// </summary>
        internal DoubleArrayValue(double[] arr)
        {
            _arr = arr;
            _dim = 1;
            _offset = 0;
        }

        internal DoubleArrayValue(double[] arr, int dim, int offset)
        {
            _arr = arr;
            _dim = dim;
            _offset = offset;
        }

        internal virtual double[] Array
        {
            get
            {
                return _arr;
            }
            set
            {
                // Replaces the array for this object only; views created earlier keep the old
                // array.
                _arr = value;
            }
        }
        internal virtual int Dimension
        {
            get
            {
                return _dim;
            }
        }
        internal virtual int Offset
        {
            get
            {
                return _offset;
            }
        }

    }

    /// <summary>
    /// A wrapper around an array of 2 doubles to be used as a 2d vector.
    /// </summary>
    public class Vector2d : DoubleArrayValue
    {
        protected Vector2d(double[] arr, int dim, int offset) : base (arr, dim, offset)
        {
        }

        internal Vector2d(double[] arr, int offset) : base (arr, 1, offset)
        {
        }

        /// <summary>
        /// Owns a new 2-element array, so X is index 0 and Y is index 1.
        /// </summary>
        public Vector2d() : base(new double[2], 1, 0)
        {
        }

        public virtual double X
        {
            get
            {
                return Array[Offset];
            }
            set
            {
                Array[Offset] = value;
            }
        }
        public virtual double Y
        {
            get
            {
                // Offset 2 with stride 1 puts X at index 2 and Y at index 3.
                int offset = Dimension * 1;
                return Array[offset + Offset];
            }
            set
            {
                int offset = Dimension * 1;
                Array[offset + Offset] = value;
            }
        }
    }

    /// <summary>
    /// A wrapper around an array of 3 doubles to be used as a 3d vector.
    /// </summary>
    public partial class Vector3d : Vector2d
    {
        protected Vector3d(double[] arr, int dim, int offset) : base (arr, dim, offset)
        {
        }

        internal Vector3d(double[] arr, int offset) : base (arr, 1, offset)
        {
        }

        /// <summary>
        /// Owns a new 3-element array: X, Y and Z at indexes 0, 1 and 2.
        /// </summary>
        public Vector3d() : base(new double[3], 1, 0)
        {
        }

        public virtual double Z
        {
            get
            {
                // Z is the third component; offset 9 with stride 1 reads index 11.
                int offset = Dimension * 2;
                return Array[offset + Offset];
            }
            set
            {
                int offset = Dimension * 2;
                Array[offset + Offset] = value;
            }
        }
    }

    /// <summary>
    /// A wrapper around an array of 4 doubles to be used as a homogenous 3d vector.
    /// </summary>
    public class Vector4d : Vector3d
    {
        /// <summary>
        /// Owns a new 4-element array: X, Y, Z and T at indexes 0 to 3.
        /// </summary>
        public Vector4d() : base(new double[4], 1, 0)
        {
        }

        public virtual double T
        {
            get
            {
                // T is the fourth component, at Offset + 3 * Dimension.
                int offset = Dimension * 3;
                return Array[offset + Offset];
            }
            set
            {
                int offset = Dimension * 3;
                Array[offset + Offset] = value;
            }
        }
    }

    /// <summary>
    /// A wrapper around an array of 4 doubles to be used as a 2x2 matrix.
    /// </summary>
    public class Matrix2x2 : DoubleArrayValue
    {
        internal Matrix2x2(double[] arr) : base(arr)
        {
        }

        public Matrix2x2() : base(new double[4])
        {
        }

        public virtual Vector2d X
        {
            get
            {
                // Row X covers indexes 0 and 1 and row Y covers indexes 2 and 3, both over this
                // matrix's array.
                return new Vector2d(Array, 0);
            }
        }
        public virtual Vector2d Y
        {
            get
            {
                return new Vector2d(Array, 2);
            }
        }
    }

    /// <summary>
    /// A wrapper around an array of 9 doubles to be used as a 3x3 matrix.
    /// </summary>
    public class Matrix3x3 : DoubleArrayValue
    {
        internal Matrix3x3(double[] arr) : base(arr)
        {
        }

        public Matrix3x3() : base(new double[9])
        {
        }

        public virtual Vector3d X
        {
            get
            {
                // Rows start at indexes 0, 3 and 6, and each view shares this matrix's array.
                return new Vector3d(Array, 0);
            }
        }
        public virtual Vector3d Y
        {
            get
            {
                return new Vector3d(Array, 3);
            }
        }
        public virtual Vector3d Z
        {
            get
            {
                return new Vector3d(Array, 6);
            }
        }
    }

    /// <summary>
    /// A wrapper around an array of 12 doubles to be used as a 4x4 matrix.
    /// </summary>
    public class Matrix4x4 : Matrix3x3
    {
        /// <summary>
        /// Owns a new 12-element array: the three rows, then the origin.
        /// </summary>
        public Matrix4x4() : base(new double[12])
        {
        }

        public virtual Vector3d Origin
        {
            get
            {
                // Origin starts at index 9, so the array must hold at least 12 doubles.
                return new Vector3d(Array, 9);
            }
        }
    }

}
