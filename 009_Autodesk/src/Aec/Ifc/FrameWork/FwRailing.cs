
/*
 * Wraps a railing element, created from a native object handle or from a global id and name. It
 * carries one attribute, the predefined railing type, which starts as kNotdefined and is read and
 * written through RailingType.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwRailing : FwBuildingElementBase
    {
        #region Attributes
        /// <summary>
        /// The field initializer and both constructors set the same kNotdefined default, so a new
        /// railing reports kNotdefined until RailingType is assigned.
        /// </summary>
        enumRailingPredefinedType m_RailingType = enumRailingPredefinedType.kNotdefined;
        #endregion

        #region Constructor/Intitializer

        /// <summary>
        /// Creates a new instance of Railing.
        /// </summary>
        public unsafe FwRailing(OdDAIObjectId* hOdRailing)
            : base(hOdRailing)
        {
            // Set true only after the body completes; if an exception escapes earlier, the finally
            // block calls Dispose(true) on the partly built instance.
            bool constructed = false;
            try
            {
                this.m_RailingType = enumRailingPredefinedType.kNotdefined;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    this.Dispose(true);
            }
        }
        /// <summary>
        /// Initializes a new instance of the FwRailing class.
        /// </summary>
        public FwRailing(ref string globalid, ref string name)
            : base(ref globalid, ref name)
        {
            bool constructed = false;
            try
            {
                this.m_RailingType = enumRailingPredefinedType.kNotdefined;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    this.Dispose(true);
            }
        }
        #endregion

        #region "Getter/Setters"
        /// <summary>
        /// Gets or sets  the Railing m_RailingType.
        /// </summary>
        public enumRailingPredefinedType RailingType
        {
            get
            {
                return m_RailingType;
            }
            // Nothing is validated, so any enumRailingPredefinedType value is stored unchanged.
            set
            {
                m_RailingType = value;
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Resets the attributes to default values.
        /// </summary>
        private void Initialize()
        {
            this.m_RailingType = enumRailingPredefinedType.kNotdefined;
        }
        /// <summary>
        /// Empty, so nothing is released here.
        /// </summary>
        private void Destroy()
        {
        }
        #endregion
    }
}
