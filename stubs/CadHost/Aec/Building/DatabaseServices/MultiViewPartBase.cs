// Stand-in for the building-systems layer's MultiViewPartBase (equipment parts: multi-view parts, devices, panels): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Building.DatabaseServices
{
    public abstract class MultiViewPartBase : Member
    {
        private Type partType = Type.None;
        private string partSubType = string.Empty;

        public Type PartType { get => partType; set { AssertWriteEnabled(); partType = value; } }
        public string PartSubType { get => partSubType; set { AssertWriteEnabled(); partSubType = value ?? string.Empty; } }

        /// <summary>The classifications of the part: drawing-text property Classifications (handles).</summary>
        public Autodesk.Aec.DatabaseServices.ClassificationCollection Classifications =>
            Autodesk.Aec.DatabaseServices.ClassificationCollection.FromHandles(Database, ExtraProperties.TryGetValue("Classifications", out var h) ? h : null);

        public Autodesk.Aec.Modeler.Body Body => RunBody(0);
    }
}
