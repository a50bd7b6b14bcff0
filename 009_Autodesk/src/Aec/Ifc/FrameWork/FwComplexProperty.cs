/*
 * Groups child properties, simple or complex, into a tree kept in an ordered list, and can flatten
 * that tree depth first into its simple leaves. The two Add overloads append children in call
 * order, and FlattenComplex walks them recursively, so each nested group is expanded in place. A
 * separate list of 64-bit keys is merged through PropogateOdCyclicCheckerList, and a key already
 * present is logged instead of stored. Disposing with disposing true runs Destroy once, which
 * disposes nested complex children and empties both lists, and then hands over to the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwComplexProperty : FwProperty
    {
        private IList<FwProperty> m_property;
        private string m_usageName;
        private IList<UInt64> m_odCyclicChecker;

        private bool m_alreadyDisposed = false;
        public static readonly String s_delimiter = "+";

        /// <summary>
        /// If Initialize throws, okay stays false and the finally block runs the base-class dispose
        /// before the exception leaves, so a half-built object still has its base state released.
        /// </summary>
        unsafe public FwComplexProperty(OdDAIObjectId* hOdId) : base(hOdId)
        {
            bool okay = false;
            try
            {
                Initialize();
                okay = true;
            }
            finally
            {
                if (!okay) base.Dispose(true);
            }
        }

        private void dispose()
        {
            // The flag makes repeated Dispose calls run Destroy only once.
            if (!m_alreadyDisposed)
            {
                Destroy();
                m_alreadyDisposed = true;
            }
        }

        #region Public Method
        public void Add(ref FwSimpleProperty prop)
        {
            m_property.Add(prop);
            // KeepAlive keeps this object reachable until the call ends, so it cannot be finalized
            // while its members are still in use.
            GC.KeepAlive(this);
        }

        public void Add(ref FwComplexProperty prop)
        {
            m_property.Add(prop);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Output follows insertion order: a group holding [a, group(b, c), d] yields [a, b, c, d].
        /// </summary>
        public IList<FwSimpleProperty> FlattenComplex()
        {
            IList<FwSimpleProperty> result = new List<FwSimpleProperty>();

            foreach (FwProperty prop in m_property)
            {
                FwComplexProperty complexProperty = prop as FwComplexProperty;

                if (complexProperty != null)
                {
                    foreach (FwSimpleProperty simpleProperty in complexProperty.FlattenComplex())
                    {
                        result.Add(simpleProperty);
                    }
                }
                else
                {
                    FwSimpleProperty simProperty = prop as FwSimpleProperty;
                    result.Add(simProperty);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        public string UsageName
        {
            get
            {
                return m_usageName;
            }
            set
            {
                m_usageName = value;
            }
        }

        public void PropogateOdCyclicCheckerList(IList<UInt64> cyclicList)
        {
            // Example: with the checker holding {5} and cyclicList {5, 7}, key 5 is logged as
            // cyclic and skipped, and 7 is appended, giving {5, 7}. A key repeated inside
            // cyclicList itself, such as {7, 7}, is added once and logged on its second
            // occurrence.
            foreach (UInt64 key in cyclicList)
            {
                if (!m_odCyclicChecker.Contains(key))
                {
                    m_odCyclicChecker.Add(key);
                }
                else
                {
                    AppLogger.LogError("Cyclic complex property set detected ignoring cyclic complex property");
                }
            }
            GC.KeepAlive(this);
        }
        #endregion

        #region Protected Methods
        private void Initialize()
        {
            m_property = new List<FwProperty>();
            m_odCyclicChecker = new List<UInt64>();
        }

        private void Destroy()
        {
            if (m_property != null)
            {
                // Only complex children are disposed here; simple children are just dropped from
                // the list by the Clear below.
                foreach (FwProperty prop in m_property)
                {
                    FwComplexProperty cProp = prop as FwComplexProperty;
                    if (cProp != null) // recursive complex properties
                    {
                        cProp.Dispose();
                    }
                }
                m_property.Clear();
            }
            m_odCyclicChecker.Clear();
            GC.KeepAlive(this);
        }
        #endregion

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // base.Dispose(true) sits in finally so the base class is released even if
                    // Destroy throws.
                    dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
