/*
 * Describes a member style on top of FwStyleBase: a member type, an owned component list and an
 * optional geometry, plus a custom property-set name constant. Both constructors run Initialize,
 * which gives the base a fresh property set, clears the automatic-space boundary flag and creates
 * an empty component list. If that throws, the constructors dispose the half-built object before
 * the exception leaves. Disposal goes from Dispose(true) to the private Dispose, which runs
 * Destroy once, and then on to the base.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwMemberStyle : FwStyleBase
    {
        #region Static Fields
        public static readonly string s_customPsetName = "MemberStyle";
        #endregion Static Fields

        #region Private Fields
        private IList<FwMemberStyleComponent> m_componentList;
        private enumMemberType m_memberType;
        private FwGeometry m_geoRep;
        private string m_name;
        #endregion Private Fields

        #region Public Constructors

        internal unsafe FwMemberStyle(OdDAIObjectId* hOdType) : base(hOdType)
        {
            // Stays false if Initialize throws, so the finally block can tell a failed build from
            // a good one without catching the exception.
            bool constructed = false;
            try
            {
                Initialize();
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

        public FwMemberStyle(ref string name, enumMemberType memberType) : base(ref name)
        {
            bool constructed = false;
            try
            {
                Initialize();
                // Set after Initialize, which never touches the member type, so the caller's value
                // is the one that remains.
                m_memberType = memberType;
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
        /// <summary>
        /// Guards Destroy so that a repeated disposal does not dispose the geometry or the
        /// components a second time.
        /// </summary>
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
        public IList<FwMemberStyleComponent> ComponentList { get => m_componentList; set => m_componentList = value; }
        public enumMemberType MemberType { get => m_memberType; set => m_memberType = value; }
        public FwGeometry GeoRep { get => m_geoRep; set => m_geoRep = value; }
        #endregion Public Properties

        #region Private Methods

        private void Initialize()
        {
            PropertySets = new FwPropertySet();
            IsBoundaryForAutomaticSpaces = false;
            m_componentList = new List<FwMemberStyleComponent>();
            m_geoRep = null;
        }

        private void Destroy()
        {

            // The style owns its geometry and components: each non-null one is disposed here, then
            // the field is nulled and the list emptied.
            FwGeometry localGeoRep = m_geoRep;
            if ((localGeoRep != null))
            {
                localGeoRep.Dispose();
                m_geoRep = null;
            }

            var localCompList = m_componentList;
            if (localCompList != null)
            {
                foreach (var item in localCompList)
                {
                    var localCompose = item;
                    if (localCompose != null)
                    {
                        localCompose.Dispose();
                    }
                }
                m_componentList.Clear();
            }
            GC.KeepAlive(this);
        }

        private void RetrieveCustomPset()
        {
        }
        /// <summary>
        /// With disposing true, the owned children are released first, and base.Dispose(true) runs
        /// in finally even if one of them throws. On the finalizer path (false), only the base is
        /// called and the managed children are left alone.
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
        #endregion Private Methods
    }
}
