// Stand-in for the host CAD program's value set given as a list of values: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public class ParameterValueSetList : ParameterValueSet
    {
        internal ParameterValueSetList(List<ResultBuffer> values) { Values = values.ToArray(); }

        public ResultBuffer[] Values { get; }

        public override bool ValueIsLegal(ResultBuffer value)
        {
            var v = First(value);
            foreach (var legal in Values) if (Equals(First(legal), v)) return true;
            return false;
        }

        /// <summary>The value itself if legal, else the nearest numeric value of the list (the first for text).</summary>
        public override ResultBuffer GetClosestLegalValue(ResultBuffer value)
        {
            if (Values.Length == 0 || ValueIsLegal(value)) return value;
            var v = First(value);
            if (v is string || v == null) return Values[0];
            ResultBuffer best = Values[0];
            double bestDistance = double.MaxValue;
            foreach (var legal in Values)
            {
                double d = Math.Abs(Number(First(legal)) - Number(v));
                if (d < bestDistance) { bestDistance = d; best = legal; }
            }
            return best;
        }
    }
}
