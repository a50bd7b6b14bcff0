/*
 * Keeps a named set of physical quantities, with a description and a method of measurement, and
 * owns the quantities it holds. Initialize sets an empty list and empty strings, and the
 * constructor then sets the name. Dispose(true) disposes each non-null quantity and then empties
 * the list. Dispose(false) does nothing.
 */
using System.Collections.Generic;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
    // ElementQuantity
    public class FwElementQuantity : IDisposable
    {
        private IList<FwPhysicalQuantity> m_QuantityList;
        private string m_name;
        private string m_desc;
        private string m_methodOfMeasurement;

        public FwElementQuantity(string name)
        {
            Initialize();
            m_name = name;
        }

        private void _dispose()
        {
            Destroy();
        }

        #region Public Methods
        public void Add(FwPhysicalQuantity physicalQuantity)
        {
            // The null-conditional turns this into a no-op if the list is null, instead of
            // throwing.
            m_QuantityList?.Add(physicalQuantity);
            GC.KeepAlive(this);
        }

        public void Clear()
        {
            // Unlike Dispose, this removes the quantities without disposing them.
            m_QuantityList.Clear();
            GC.KeepAlive(this);
        }

        public String Name
        {
            get
            {
                return m_name;
            }

            set
            {
                m_name = value;
            }
        }

        public String Description
        {
            get
            {
                return m_desc;
            }

            set
            {
                m_desc = value;
            }
        }

        /// <summary>
        /// Returns the live list, so items added through it show up in this object and are disposed
        /// with it.
        /// </summary>
        public IList<FwPhysicalQuantity> QuantityList
        {
            get
            {
                return m_QuantityList;
            }
        }

        public String MethodOfMeasurement
        {
            get
            {
                return m_methodOfMeasurement;
            }

            set
            {
                m_methodOfMeasurement = value;
            }
        }
        #endregion

        #region Private Methods
        private void Initialize()
        {
            m_QuantityList = new List<FwPhysicalQuantity>();
            m_name = String.Empty;
            m_desc = String.Empty;
            m_methodOfMeasurement = String.Empty;
        }

        private void Destroy()
        {
            foreach (FwPhysicalQuantity quantity in m_QuantityList)
            {
                if (quantity != null)
                {
                    quantity.Dispose();
                }
            }

            // Emptying the list after disposing means a repeat Dispose finds nothing, so no
            // quantity is disposed twice.
            m_QuantityList.Clear();
            GC.KeepAlive(this);
        }
        #endregion

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                _dispose();
            }
        }

        public void Dispose()
        {

            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
