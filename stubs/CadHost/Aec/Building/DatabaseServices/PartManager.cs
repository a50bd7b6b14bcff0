// Stand-in for the building-systems layer's part manager: not the real host. An object's engineering data is
// read from its drawing-text keys: EngineeringCircuit=<handle> gives the circuit field.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public static class PartManager
    {
        public static DataRecord GetEngineeringData(DBObject obj)
        {
            var record = new DataRecord();
            if (obj.ExtraProperties.TryGetValue("EngineeringCircuit", out string handle) && obj.Database != null)
            {
                long h = long.Parse(handle, System.Globalization.NumberStyles.HexNumber);
                record.DataFields.Add(new DataField(Context.EngineeringCircuit, obj.Database.GetObjectId(false, new Handle(h), 0)));
            }
            return record;
        }
    }
}
