// Stand-in for the building-systems layer's MultiViewPartBaseDefinition (the style of equipment parts): not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public class MultiViewPartBaseDefinition : DictionaryRecord
    {
        /// <summary>The classifications of the style: drawing-text property Classifications (handles).</summary>
        public Autodesk.Aec.DatabaseServices.ClassificationCollection Classifications =>
            Autodesk.Aec.DatabaseServices.ClassificationCollection.FromHandles(Database, ExtraProperties.TryGetValue("Classifications", out var h) ? h : null);
    }
}
