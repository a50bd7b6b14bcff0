
/*
 * Wraps a footing element, built either from a native object handle or from a global id and name.
 * It holds the predefined footing type, which starts as kNOTDEFINED and changes only through
 * PredefinedType.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwFooting : FwBuildingElementBase
    {
        #region "Attributes"
        private enumFootingType m_predefinedType = global::Autodesk.Aec.Ifc.FrameWork.enumFootingType.kNOTDEFINED;
        #endregion

        #region "Constructor/Initialize"
        internal unsafe FwFooting(OdDAIObjectId* hOdHandle)
          : base(hOdHandle)
        {
            // The flag turns true only once the body finishes, so if an exception escapes first,
            // the finally block disposes the partly built object.
            bool constructed = false;
            try
            {
                this.m_predefinedType = enumFootingType.kNOTDEFINED;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    this.Dispose(true);
            }
        }
        public FwFooting(ref string globalid, ref string name)
          : base(ref globalid, ref name)
        {
            bool constructed = false;
            try
            {
                this.m_predefinedType = enumFootingType.kNOTDEFINED;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    this.Dispose(true);
            }
        }
        #endregion

        #region "Methods"
        #region "Public Properties"
        /// <summary>
        /// Nothing is validated, so any enumFootingType value is stored exactly as given.
        /// </summary>
        public enumFootingType PredefinedType
        {
            get
            {
                return this.m_predefinedType;
            }
            set
            {
                this.m_predefinedType = value;
            }
        }
        #endregion
        /// <summary>
        /// Puts the predefined type back to its kNOTDEFINED default.
        /// </summary>
        private void Initialize()
        {
            this.m_predefinedType = enumFootingType.kNOTDEFINED;
        }
        #endregion
    }
}
