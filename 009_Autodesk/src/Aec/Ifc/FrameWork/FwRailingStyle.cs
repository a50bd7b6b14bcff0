/*
 * A railing style on top of FwStyleBase: a list of owned railing components plus optional
 * location, post-location and extension settings objects. The name constructor creates an empty
 * component list, guarded so that a failure disposes the partly built object. The handle
 * constructor adds nothing beyond the base. Disposal disposes each held component once, then calls
 * the base.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwRailingStyle : FwStyleBase
    {

        #region Private Fields
        private IList<FwRailingComponent> m_ComponentList;
        private FwRailingLocations m_Locations;
        private FwRailingPostLocations m_PostLocations;
        private FwRailingExtensions m_Extensions;
        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// This constructor leaves ComponentList null. Locations, PostLocations and Extensions also
        /// stay null until assigned, as they do in the other constructor.
        /// </summary>
        internal unsafe FwRailingStyle(OdDAIObjectId* hOdType) : base(hOdType) { }

        public FwRailingStyle(ref string name) : base(ref name)
        {
            bool constructed = false;
            try
            {
                m_ComponentList = new List<FwRailingComponent>();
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

        public override void Retrieve()
        {
        }

        public IList<FwRailingComponent> ComponentList { get => m_ComponentList; set => m_ComponentList = value; }
        /// <summary>
        /// These three hold plain data objects that are not disposable, and Destroy leaves them as
        /// they are.
        /// </summary>
        public FwRailingLocations Locations { get => m_Locations; set => m_Locations = value; }
        public FwRailingPostLocations PostLocations { get => m_PostLocations; set => m_PostLocations = value; }
        public FwRailingExtensions Extensions { get => m_Extensions; set => m_Extensions = value; }

        #region Private Methods

        private void Initialize()
        {
            m_ComponentList = new List<FwRailingComponent>();
        }

        private void Destroy()
        {
            // A null list is tolerated, which covers a style built from a handle. Otherwise each
            // non-null component is disposed and the list is emptied, so a component must not also
            // be disposed by another owner.
            var localComponents = m_ComponentList;
            if (localComponents != null)
            {
                foreach (var item in localComponents)
                {
                    var localComponent = item;
                    if (localComponent != null)
                    {
                        localComponent.Dispose();
                    }
                }
                m_ComponentList.Clear();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// With disposing true, Destroy runs once through the private Dispose, and
        /// base.Dispose(true) runs in finally. With false, only the base is reached.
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
