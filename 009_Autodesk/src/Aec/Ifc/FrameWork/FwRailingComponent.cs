/*
 * A railing component on top of FwComponentBase: a profile, scale, width, depth, rotation,
 * justification, railing type and a list of representation maps that the component owns. The
 * constructor stores the type and creates an empty map list. AddRepresentationMap adds maps
 * without repeating one. Disposal disposes each held map and empties the list, doing so once even
 * if Dispose is called again.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwRailingComponent : FwComponentBase
    {
        #region Private Fields
        private FwProfile m_Profile;
        private double m_Scale;
        private double m_Width;
        private double m_Depth;
        private double m_Rotation;
        private enumRailingComponentJustificationType m_Justification;
        private enumRailingPredefinedType m_Type;
        private IList<FwRepresentationMap> m_RepMap;
        #endregion Private Fields

        #region Public Constructors
        public FwRailingComponent(enumRailingPredefinedType railingTypeEnum)
        {
            m_alreadyDisposed = false;
            bool constructed = false;
            // If creating the list throws, the finally block disposes the partly built component
            // before the exception propagates.
            try
            {
                m_RepMap = new List<FwRepresentationMap>();
                m_Type = railingTypeEnum;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Dispose(true);
                }
            }
        }

        #endregion Public Constructors

        #region Private Methods
        private bool m_alreadyDisposed = false;
        private void Dispose()
        {
            if (!m_alreadyDisposed)
            {
                Destroy();
                m_alreadyDisposed = true;
            }
        }
        #endregion Private Methods

        #region Public Properties
        public FwProfile Profile { get => m_Profile; set => m_Profile = value; }
        public double Scale { get => m_Scale; set => m_Scale = value; }
        public double Width { get => m_Width; set => m_Width = value; }
        public double Depth { get => m_Depth; set => m_Depth = value; }
        public double Rotation { get => m_Rotation; set => m_Rotation = value; }
        public enumRailingComponentJustificationType Justification { get => m_Justification; set => m_Justification = value; }
        public enumRailingPredefinedType RailingType { get => m_Type; set => m_Type = value; }
        /// <summary>
        /// There is no setter, but the getter returns the live list, so callers can still add or
        /// remove entries directly and bypass the duplicate check in AddRepresentationMap.
        /// </summary>
        public IList<FwRepresentationMap> RepMap => m_RepMap;
        #endregion Public Properties

        #region Public Methods
        public void AddRepresentationMap(FwRepresentationMap repmap)
        {
            // Contains uses the list's equality check. Adding the same map twice leaves Count at
            // 1, so entries added here are not disposed twice by Destroy.
            if (m_RepMap.Contains(repmap))
            {
                GC.KeepAlive(this);
                return;
            }
            m_RepMap.Add(repmap);
            GC.KeepAlive(this);
        }
        #endregion Public Methods

        #region Private Methods

        private void Initialize()
        {
            m_RepMap = new List<FwRepresentationMap>();
        }

        private void Destroy()
        {
            var localRepMaps = m_RepMap;
            if (localRepMaps != null)
            {
                foreach (var item in localRepMaps)
                {
                    var localRepMap = item;
                    if (localRepMap != null)
                    {
                        localRepMap.Dispose();
                    }
                }
                m_RepMap.Clear();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// With disposing true, the held maps are released once, and base.Dispose(true) runs in
        /// finally even if a map's Dispose throws. With false, only the base is reached.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing))
            {
                try
                {
                    Dispose();
                }
                finally { base.Dispose(true); }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
}
