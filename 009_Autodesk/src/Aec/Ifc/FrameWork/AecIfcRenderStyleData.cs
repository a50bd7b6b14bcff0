/*
 * Holds a diffuse color and a curve-style color, each null until code in the same assembly sets it
 * from three doubles.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class AecIfcRenderStyleData : AecIfcCustomData
    {
        private FwColourRgb m_diffuseColor;
        private FwColourRgb m_curveStyleColor;

        public AecIfcRenderStyleData()
            : base(CustomCacheNodeType.RenderStyleData)
        {
            m_diffuseColor = null;
            m_curveStyleColor = null;
        }

        public FwColourRgb DiffuseColor
            {
                get
                {
                    return m_diffuseColor;
                }
            }

        public FwColourRgb CurveStyleColor
        {
            get
            {
                return m_curveStyleColor;
            }
        }

        /// <summary>
        /// Each call stores a new FwColourRgb instead of changing the old one, so a color object
        /// read earlier through DiffuseColor keeps its previous values.
        /// </summary>
        internal void SetDiffuseColor(Double nRed, double nGreen, double nBlue)
        {
            m_diffuseColor = new FwColourRgb(nRed, nGreen, nBlue);
        }

        internal void SetCurveStyleColor(Double nRed, double nGreen, double nBlue)
        {
            m_curveStyleColor = new FwColourRgb(nRed, nGreen, nBlue);
        }
    }
}
