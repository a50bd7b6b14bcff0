// Stand-in for the host's property framework (_GSimpleObjectProperties): not the real host.
namespace Autodesk.Aec.PropertyManagement
{
    public class _GSimpleObjectProperties<TTYPE> : SimpleObjectProperties
    {
        public _GSimpleObjectProperties() { ClassType = typeof(TTYPE); }

        public _GSimpleObjectProperties(object obj) : base(obj) { ClassType = typeof(TTYPE); }

        public _GSimpleObjectProperties(object obj, IObjectProperties parent) : base(obj, parent) { ClassType = typeof(TTYPE); }
    }
}
