
namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// Plate model with no attributes of its own beyond the building element base.
    /// </summary>
    public class FwPlate : FwBuildingElementBase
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
        /// Creates a new instance of plate.
        /// </summary>
        internal unsafe FwPlate(OdDAIObjectId* hOdPlate)
            : base(hOdPlate)
        {
        }

        /// <summary>
        /// Initializes a new instance of the FwPlate class.
        /// </summary>
        public FwPlate(ref string globalid, ref string name)
            : base(ref globalid, ref name)
        {
        }
        #endregion
    }
}
