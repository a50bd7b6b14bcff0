// Stand-in for the host's CurveLengthDescriptor (Autodesk.Aec.PropertyManagement): not the real host.

namespace Autodesk.Aec.PropertyManagement
{
    public class CurveLengthDescriptor : SimplePropertyDescriptor
    {
        /// <summary>The curve's length (its Length property).</summary>
        public CurveLengthDescriptor() { Name = "Length"; DisplayName = Name; Description = Name; ValueProvider = this; }
    }
}
