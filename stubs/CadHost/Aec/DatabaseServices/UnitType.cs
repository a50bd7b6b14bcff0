// Stand-in for the building-design layer's unit type (a unit to a power): not the real host.
namespace Autodesk.Aec.DatabaseServices
{
    public class UnitType
    {
        public UnitType(BuiltInUnit unit, int power) { Unit = unit; Power = power; }

        public BuiltInUnit Unit { get; }
        public int Power { get; }

        /// <summary>Millimetres in one unit.</summary>
        internal double Millimetres
        {
            get
            {
                switch (Unit)
                {
                    case BuiltInUnit.Inch: return 25.4;
                    case BuiltInUnit.Foot: return 304.8;
                    case BuiltInUnit.Centimeter: return 10;
                    case BuiltInUnit.Meter: return 1000;
                    default: return 1;
                }
            }
        }
    }
}
