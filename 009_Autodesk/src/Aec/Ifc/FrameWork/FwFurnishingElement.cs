
namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// Furnishing model that adds no attributes of its own; all state lives in FwElementBase.
    /// </summary>
    public class FwFurnishingElement : FwElementBase
    {

        #region Private methods

        /// <summary>
        /// Resets the attributes to default values.
        /// </summary>
        private void Initialize()
        {
        }

        #endregion

        #region Internal methods expected by Framework

        /// <summary>
        /// Creates a new instance of furnishing element.
        /// </summary>
        internal unsafe FwFurnishingElement(OdDAIObjectId* hOdFurnishing)
            : base(hOdFurnishing)
        {
        }

        /// <summary>
        /// Initializes a new instance of the FwFurnishingElement class.
        /// </summary>
        public FwFurnishingElement(ref string globalId, ref string name)
            : base(ref globalId, ref name)
        {
        }

        #endregion
    }
}
