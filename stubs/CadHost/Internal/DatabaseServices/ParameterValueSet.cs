// Stand-in for the host CAD program's set of legal values of a parameter: not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public abstract class ParameterValueSet
    {
        public abstract bool ValueIsLegal(ResultBuffer value);
        public abstract ResultBuffer GetClosestLegalValue(ResultBuffer value);

        internal static object First(ResultBuffer buf)
        {
            if (buf == null) return null;
            foreach (TypedValue tv in buf) return tv.Value;
            return null;
        }

        internal static double Number(object value)
            => value is string s ? double.Parse(s, System.Globalization.CultureInfo.InvariantCulture) : System.Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
    }
}
