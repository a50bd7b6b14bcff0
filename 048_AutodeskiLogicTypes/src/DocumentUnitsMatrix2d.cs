using Inventor;

namespace Autodesk.iLogic.Types
{
    /// <summary>
    /// A 2D transform whose translation is held in document length units.
    /// </summary>
    public class DocumentUnitsMatrix2d : DocumentUnitsGeometry
    {
        public DocumentUnitsMatrix2d(InventorServerObject inventorServer, UnitsOfMeasure unitsOfMeasure) :
            base(inventorServer, unitsOfMeasure) => InvMatrix = inventorServer.TransientGeometry.CreateMatrix2d();

        internal Matrix2d InvMatrix { get; private set; }
    }
}
