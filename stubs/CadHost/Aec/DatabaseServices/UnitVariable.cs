// Stand-in for the building-design layer's value with a unit: not the real host.
using System;

namespace Autodesk.Aec.DatabaseServices
{
    public class UnitVariable
    {
        public UnitVariable(double value, UnitType type, int power) { Value = value; Type = type; Power = power; }

        public double Value { get; }
        public UnitType Type { get; }
        public int Power { get; }

        public static UnitVariable Convert(UnitVariable value, UnitType to)
        {
            double factor = Math.Pow(value.Type.Millimetres / to.Millimetres, value.Type.Power);
            return new UnitVariable(value.Value * factor, to, value.Power);
        }
    }
}
