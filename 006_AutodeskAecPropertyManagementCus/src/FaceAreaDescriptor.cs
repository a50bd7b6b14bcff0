/*
 * Computes a 3D face's area. It collects the face's vertices into a closed simple 3D polyline and
 * reads that curve's area, returning null whenever the polyline's area cannot be computed.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public class FaceAreaDescriptor : FaceDescriptor
    {
        private enum Constants
        {
            IDS_OPM_AREA = 253,
        }

        public FaceAreaDescriptor()
        {
            Name        = "Area";
            LocalizableString locStr = new LocalizableString(LocalizableString.CommonResourceDll.aecpropertymgd, (uint)Constants.IDS_OPM_AREA);
            DisplayName = locStr.LocalText;
            Description = DisplayName;
            UnitType    = BuiltinType.BT_Area;   
            EditorType  = System.Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.UIET_LengthArea);
        }

        protected override object getValue(Face face)
        {
            double          area     = 0.0;
            Point3dCollection verts  = new Point3dCollection();

            try 
            {
                // The loop has no exit condition and ends only when GetVertexAt throws, which the
                // empty catch absorbs. A face answers for indices 0 to 3, so index 4 ends the loop
                // with four points.
                for(short vertexNum = 0; ; ++vertexNum)
                {
	                verts.Add(face.GetVertexAt(vertexNum));
                } 
            }
            catch
            {
            }

	        // The true argument closes the polyline, so the last vertex connects back to the
	        // first.
	        Polyline3d poly = new Polyline3d(Poly3dType.SimplePoly, verts, true);

            bool result = true;
	        try
	        { //this could fail in case of 2-vertex polylines
				  area = ((Curve)poly).Area;            
            }
            catch
            {
                // Any failure while reading the area leaves result false, so null is returned.
                result = false;
            }
            // The temporary polyline is disposed after its area is read, on both the success and
            // failure paths.
            poly.Dispose();

            if (result)
            {
                return area;
            }

            // A failed computation returns null instead of 0, so it is not shown as a zero area.
            return null;
        }
    }
}
