// Stand-in for the host's MaterialUtility (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public static class MaterialUtility
    {
        /// <summary>The materials the entity's components get: the materials it lists for itself.</summary>
        public static ResolvedMaterialCollection GetResolvedMaterials(Entity entity) { var c = new ResolvedMaterialCollection(); c.AddRange(entity.Materials); return c; }
    }
}
