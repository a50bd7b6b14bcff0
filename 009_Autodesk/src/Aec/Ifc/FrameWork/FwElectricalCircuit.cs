namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// A system is an assemblage or combination of functionally related elements in order to serve a common purpose. 
    /// </summary>
    public class FwElectricalCircuit : FwSystem
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public FwElectricalCircuit(ref string globalId, ref string name) : 
            base(ref globalId, ref name)
        {
        }
        #endregion
    }
}
