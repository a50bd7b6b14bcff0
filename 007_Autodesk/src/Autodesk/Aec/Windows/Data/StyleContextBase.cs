/*
 * Wraps a native style object pointer for managed code. The base class reads the object and style
 * class types from the native side as RXClass wrappers and offers property-change notification to
 * derived classes. On request it reinterprets the same pointer as the specific native style types.
 * Disposal only clears the pointer; StyleSourceBase adds a stored source type.
 */
using System;
using System.Windows;
using System.ComponentModel;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Windows.Data
{
    public class StyleContextBase : IStyleContextBase, INotifyPropertyChanged, IDisposable
    {
        #region Mgd Members
        /// <summary>
        /// Set by the constructor and cleared by Dispose; nothing here frees the native object.
        /// </summary>
        private protected unsafe AecDiStyleBase* m_pObjStyleBase;

        /// <summary>
        /// Returns a reference to Db object type
        /// </summary>
        public virtual unsafe RXClass ObjectType
        {
            get
            {
                // Passing false creates the wrapper without ownership, so the native class object
                // is not deleted along with it.
                RXClass returnValue = (RXClass)RXObject.Create(new IntPtr(AecDiStyleBase_UnmanagedInterop.GetObjectType(this.m_pObjStyleBase)), false);
                GC.KeepAlive(this);
                return returnValue;
            }
        }

        /// <summary>
        /// Returns a reference to style object type
        /// </summary>
        public virtual unsafe RXClass StyleType
        {
            get
            {
                RXClass returnValue = (RXClass)RXObject.Create(new IntPtr(AecDiStyleBase_UnmanagedInterop.GetStyleType(this.m_pObjStyleBase)), false);
                GC.KeepAlive(this);
                return returnValue;
            }
        }

        #endregion

        #region INotifyPropertyChanged Members
        public virtual event PropertyChangedEventHandler PropertyChanged;

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler) handler(sender, e);
        }
        #endregion

        private protected unsafe StyleContextBase(AecDiStyleBase* pObjStyleBase)
        {
            this.m_pObjStyleBase = pObjStyleBase;
        }

        /// <summary>
        /// For derived classes: raises PropertyChanged with this object as sender and the given
        /// property name.
        /// </summary>
        private protected void OnPropertyChanged(string info)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(info));
        }

        private protected static string ErrorString
        {
            get { return "Error"; }
        }

        #region IDisposable Members
        /// <summary>
        /// Both Dispose() and the finalizer come here, and either way the pointer is only
        /// forgotten. Dispose() also suppresses finalization.
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            m_pObjStyleBase = null;
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        ~StyleContextBase()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Casts without checking, so the caller must know which native type the pointer really
        /// holds.
        /// </summary>
        internal unsafe AecDiStyle* StylePtr()
        {
            return (AecDiStyle*)this.m_pObjStyleBase;
        }

        internal unsafe AecDiStyleFile* StyleFilePtr()
        {
            return (AecDiStyleFile*)this.m_pObjStyleBase;
        }

        internal unsafe AecDiStyleSource* StyleSourcePtr()
        {
            return (AecDiStyleSource*)this.m_pObjStyleBase;
        }

        internal unsafe AecDiStyleContext* StyleContextPtr()
        {
            return (AecDiStyleContext*)this.m_pObjStyleBase;
        }
        #endregion
    }

    public partial class StyleSourceBase : StyleContextBase
    {
        /// <summary>
        /// Stored value only; setting it raises no PropertyChanged.
        /// </summary>
        private StyleSourceType sourceType;
        public StyleSourceType SourceType
        {
            get
            {
                return this.sourceType;
            }

            set
            {
                this.sourceType = value;
            }
        }
    }
}
