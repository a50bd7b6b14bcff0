// Stand-in for the host's LocationDescriptor (Autodesk.Aec.PropertyManagement): not the real host.

namespace Autodesk.Aec.PropertyManagement
{
    public class LocationDescriptor : SimplePropertyDescriptor
    {
        public LocationDescriptor() { Name = "Location"; DisplayName = Name; Description = Name; ValueProvider = this; }
        /// <summary>The object's location: its Location, else Position, else Origin property.</summary>
        public override object getPropertyValue(object obj) { if (obj == null) return null; foreach (var n in new[] { "Location", "Position", "Origin" }) { var p = obj.GetType().GetProperty(n); if (p != null) return p.GetValue(obj, null); } return null; }
    }
}
