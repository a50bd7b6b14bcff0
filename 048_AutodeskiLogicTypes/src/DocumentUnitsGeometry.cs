using System;
using Inventor;

namespace Autodesk.iLogic.Types
{
    /// <summary>
    /// Base of the geometry kept in document units: the host, the document's units of measure, and the
    /// length units in force when the object was made.
    /// </summary>
    public abstract class DocumentUnitsGeometry
    {
        protected DocumentUnitsGeometry(InventorServerObject inventorServer, UnitsOfMeasure unitsOfMeasure)
        {
            InventorServer = inventorServer;
            UnitsOfMeasure = unitsOfMeasure;
            UnitsType = unitsOfMeasure.LengthUnits;
        }

        internal InventorServerObject InventorServer { get; }

        public UnitsOfMeasure UnitsOfMeasure { get; }

        public UnitsTypeEnum UnitsType { get; }

        /// <summary>
        /// Throws when two operands hold their values in different length units.
        /// </summary>
        protected static void CheckUnitsEquality(string caller, UnitsTypeEnum units1, UnitsTypeEnum units2)
        {
            if (units1 != units2)
                throw new ArgumentException($"{caller} the operands are in different units ({units1} and {units2}).");
        }
    }
}
