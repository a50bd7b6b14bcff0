// Stand-in for the host's PropertyValueUnitPair (Autodesk.Aec.PropertyData.DatabaseServices): not the real host.

namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public class PropertyValueUnitPair
    {
        public PropertyValueUnitPair() { }
        public object Value { get; set; }
        public string Unit { get; set; }
        public string UnitType { get => Unit; set => Unit = value; }
    }
}
