// Stand-in for the host's PropertySet (Autodesk.Aec.PropertyData.DatabaseServices): not the real host.
// Its drawing-text keys that match no property of the class are its values by property name ("Width=1000").
using System.Collections.Generic;
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public class PropertySet : AcDb.DBObject
    {
        public PropertySet() { }
        private AcDb.ObjectId m_propertySetDefinition;
        public AcDb.ObjectId PropertySetDefinition { get => m_propertySetDefinition; set { AssertWriteEnabled(); m_propertySetDefinition = value; } }
        private AcDb.ObjectId m_targetId;
        public AcDb.ObjectId TargetId { get => m_targetId; set { AssertWriteEnabled(); m_targetId = value; } }
        private readonly Dictionary<int, object> m_values = new Dictionary<int, object>();
        public void SetAt(int propertyId, object value) { AssertWriteEnabled(); m_values[propertyId] = value; }
        /// <summary>The value kept for the property id; else the set's drawing-text key of the property's name; else the definition's default.</summary>
        public object GetAt(int propertyId) { if (m_values.TryGetValue(propertyId, out var v)) return v; var def = Database == null ? null : m_propertySetDefinition.GetObject(AcDb.OpenMode.ForRead) as PropertySetDefinition; if (def != null) foreach (var d in def.Definitions) if (d.Id == propertyId) return ExtraProperties.TryGetValue(d.Name, out var text) ? Autodesk.Aec.PropertyData.DatabaseServices.PropertySetDefinition.ParseValue(text, out _) : d.DefaultData; return null; }
        public PropertyValueUnitPair GetValueAndUnitAt(AcDb.ObjectId objectId, AcDb.ObjectIdCollection blockRefPath, int propertyId) => new PropertyValueUnitPair { Value = GetAt(propertyId), Unit = "" };
        public object GetAt(AcDb.ObjectId objectId, AcDb.ObjectIdCollection blockRefPath, int propertyId) => GetAt(propertyId);
        public object GetAt(int propertyId, AcDb.DBObject obj) => GetAt(propertyId);
        public PropertyValueUnitPair GetValueAndUnitAt(int propertyId) => new PropertyValueUnitPair { Value = GetAt(propertyId), Unit = "" };
    }
}
