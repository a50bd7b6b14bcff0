// Stand-in for the host CAD program's Handle: not the real host. Written as hex text, as the host does.
using System.Globalization;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct Handle
    {
        public long Value { get; }

        public Handle(long value) { Value = value; }

        public static bool operator ==(Handle a, Handle b) => a.Value == b.Value;
        public static bool operator !=(Handle a, Handle b) => a.Value != b.Value;
        public override bool Equals(object obj) => obj is Handle h && h.Value == Value;
        public override int GetHashCode() => Value.GetHashCode();
        public override string ToString() => Value.ToString("X", CultureInfo.InvariantCulture);

        public static bool TryParse(string text, out Handle handle)
        {
            bool ok = long.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var v) && v > 0;
            handle = new Handle(ok ? v : 0);
            return ok;
        }
    }
}
