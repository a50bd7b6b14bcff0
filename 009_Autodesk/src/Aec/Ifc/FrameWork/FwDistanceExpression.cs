/*
 * Stores a position as a distance along a path, lateral, vertical and longitudinal offsets, and a
 * flag for measuring along the horizontal. All of these are fixed at construction and exposed
 * read-only. The object also carries a native pointer, tested through HasOdHandle, and a step ID.
 * The hash code combines the truncated numeric values with the flag, so equal inputs give equal
 * hashes.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public partial class FwDistanceExpression
    {
        private double m_distanceAlong;
        private double m_offsetLateral;
        private double m_offsetVertical;
        private double m_offsetLongitudinal;
        private bool m_alongHorizontal;

        private unsafe de* m_pOdGeometryImp;

        private ulong m_stepId;

        unsafe public FwDistanceExpression(
            double in_distanceAlong, 
            double in_offsetLateral, 
            double in_offsetVertical, 
            double in_offsetLongitudinal, 
            [MarshalAs(UnmanagedType.U1)] bool in_alongHorizontal)
        {
            m_distanceAlong = in_distanceAlong;
            m_offsetLateral = in_offsetLateral;
            m_offsetVertical = in_offsetVertical;
            m_offsetLongitudinal = in_offsetLongitudinal;
            m_alongHorizontal = in_alongHorizontal;

            // The pointer starts out null before Initialize runs; this constructor attaches no
            // native object itself.
            m_pOdGeometryImp = null;

            Initialize();
        }

        public FwDistanceExpression Clone()
        {
            return new FwDistanceExpression(this);
        }

        public double DistanceAlong
        {
            get
            {
                return m_distanceAlong;
            }
        }

        public double OffsetLateral
        {
            get
            {
                return m_offsetLateral;
            }
        }

        public double OffsetVertical
        {
            get
            {
                return m_offsetVertical;
            }
        }

        public double OffsetLongitudinal
        {
            get
            {
                return m_offsetLongitudinal;
            }
        }

        public bool IsAlongHorizontal
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_alongHorizontal;
            }
        }

        public ulong GetStepID()
        {
            return m_stepId;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool HasOdHandle()
        {
            bool result = Module1.HasObject(m_pOdGeometryImp);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Each double is truncated toward zero to an int, and the results are XORed together with
        /// 1 or 0 for the flag. Example: flag true, longitudinal 0, vertical 2.7, lateral -1.2 and
        /// along 10.9 give 1 ^ 0 ^ 2 ^ -1 ^ 10 = -10. Values that share their integer parts, such
        /// as 2.1 and 2.9, contribute the same bits.
        /// </summary>
        public override int GetHashCode()
        {
            return (m_alongHorizontal ? 1 : 0) ^ (int)(m_offsetLongitudinal) ^ ((int)m_offsetVertical) ^ ((int)m_offsetLateral) ^ ((int)m_distanceAlong);
        }
    }
}
