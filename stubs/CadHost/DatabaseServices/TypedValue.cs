// Stand-in for the host CAD program's TypedValue: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct TypedValue
    {
        public short TypeCode { get; }
        public object Value { get; }

        public TypedValue(int typeCode) : this(typeCode, null) { }
        public TypedValue(int typeCode, object value) { TypeCode = (short)typeCode; Value = value; }

        public override string ToString() => "(" + TypeCode + "," + Value + ")";
        public override bool Equals(object obj) => obj is TypedValue t && t.TypeCode == TypeCode && Equals(t.Value, Value);
        public override int GetHashCode() => TypeCode ^ (Value?.GetHashCode() ?? 0);
    }
}
