// Stand-in for the host CAD program's value set given as minimum, maximum and increment: not the real host.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public class ParameterValueSetIncrement : ParameterValueSet
    {
        public double Minimum { get; set; }
        public double Maximum { get; set; } = double.MaxValue;
        public double Increment { get; set; }

        public override bool ValueIsLegal(ResultBuffer value)
        {
            double v = Number(First(value));
            if (v < Minimum || v > Maximum) return false;
            if (Increment <= 0) return true;
            double steps = (v - Minimum) / Increment;
            return Math.Abs(steps - Math.Round(steps)) < 1e-9;
        }

        public override ResultBuffer GetClosestLegalValue(ResultBuffer value)
        {
            double v = Math.Min(Maximum, Math.Max(Minimum, Number(First(value))));
            if (Increment > 0) v = Minimum + Math.Round((v - Minimum) / Increment) * Increment;
            return new ResultBuffer(new TypedValue((int)DxfCode.Real, v));
        }
    }
}
