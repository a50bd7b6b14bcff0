/*
 * Returns a 3D face's corner points as a collection.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class FaceVerticesDescriptor : FaceDescriptor
    {
        public FaceVerticesDescriptor()
        {
            Name = "Vertices";
            DisplayName = StringResourceManager.Vertices;
            Description = DisplayName;
        }

        protected override object getValue(Face face)
        {
            Point3dCollection verts = new Point3dCollection();

            try 
            {
                // Reads vertices until GetVertexAt throws, and the empty catch turns that
                // exception into the end of the loop.
                for(short vertexNum = 0; ; ++vertexNum)
                {
	                verts.Add(face.GetVertexAt(vertexNum));
                } 
            }
            catch
            {
            }
            // Always returns a collection, holding whatever vertices were read before the
            // exception.
            return verts;
        }
    }
}
