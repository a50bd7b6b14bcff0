
/*
 * Wraps a pile element, built from a native object handle or from a global id and name. It keeps
 * two independent enum attributes, the predefined pile type and the construction type, which both
 * start as kNOTDEFINED and change only through their properties.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwPile : FwBuildingElementBase
    {
        #region "Attributes"
        private enumPileType m_predefinedType = global::Autodesk.Aec.Ifc.FrameWork.enumPileType.kNOTDEFINED;
        private enumPileConstruction m_constructionType = global::Autodesk.Aec.Ifc.FrameWork.enumPileConstruction.kNOTDEFINED;
        #endregion
        #region "Getters/Setters"
        #region "Public Properties"
        public enumPileType PredefinedType
        {
            get
            {
                return m_predefinedType;
            }
            set
            {
                m_predefinedType = value;
            }
        }
        /// <summary>
        /// Holds the pile's construction type apart from PredefinedType, so setting one never
        /// touches the other, and any value is accepted.
        /// </summary>
        public enumPileConstruction ConstructionTypeOpt
        {
            get
            {
                return m_constructionType;
            }
            set
            {
                m_constructionType = value;
            }
        }
        #endregion
        #endregion

        #region "Constructor/Initialize"
        internal unsafe FwPile(OdDAIObjectId* hOdPile)
          : base(hOdPile)
        {
            // If anything before constructed = true throws, the finally block calls Dispose(true),
            // so the partly built object is disposed before the exception propagates.
            bool constructed = false;
            try
            {
                this.m_predefinedType = enumPileType.kNOTDEFINED;
                this.m_constructionType = enumPileConstruction.kNOTDEFINED;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    this.Dispose(true);
            }
        }
        public FwPile(ref string globalid, ref string name)
          : base(ref globalid, ref name)
        {
            bool constructed = false;
            try
            {
                this.m_predefinedType = enumPileType.kNOTDEFINED;
                this.m_constructionType = enumPileConstruction.kNOTDEFINED;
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
        /// <summary>
        /// Returns both attributes to kNOTDEFINED, the same state the constructors leave behind.
        /// </summary>
        private void Initialize()
        {
            this.m_predefinedType = enumPileType.kNOTDEFINED;
            this.m_constructionType = enumPileConstruction.kNOTDEFINED;
        }
        #endregion
    }
}
