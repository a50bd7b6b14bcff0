using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using ErrorStatus = Autodesk.AutoCAD.Runtime.ErrorStatus;
using Exception = Autodesk.AutoCAD.Runtime.Exception;
using Autodesk.AutoCAD.Internal;

namespace Autodesk.AutoCAD.Interfere
{
  class MeshConvertor
  {
    // This data member is used to skip the prompt dialog if the user
    // has already made a decision.
    private bool m_bPrompted = false;
    // This data members stores the user's selection of conversion.
    private Autodesk.AutoCAD.Internal.Utils.MeshConversionType m_decision;

    internal MeshConvertor()
    { }

    internal Entity PromptAndConvert(Transaction trans, ObjectId meshId)
    {
      // Only prompt once.
      if (!m_bPrompted) {
        m_bPrompted = true;
        m_decision = Utils.ShowMeshConversionTaskDialog();
      }

      // User has selected cancel - throw an exception.
      if (Autodesk.AutoCAD.Internal.Utils.MeshConversionType.CANCEL == m_decision) {
        // Cancel is raised as a UserBreak exception on every call, so one cancel stops the whole
        // command rather than just this mesh.
        throw new Exception(ErrorStatus.UserBreak);
      }

      bool smooth = m_decision == Utils.MeshConversionType.SOLIDHISTORY, optimize = true;
      if (Autodesk.AutoCAD.Internal.Utils.MeshConversionType.CURRPREF == m_decision) {
        // The current preference is SMOOTHMESHCONVERT: 0 and 1 smooth, 2 and 3 faceted; 0 and 2 optimize.
        int pref = System.Convert.ToInt32(Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable("SMOOTHMESHCONVERT"));
        smooth = pref < 2;
        optimize = pref % 2 == 0;
      }

      SubDMesh mesh = trans.GetObject(meshId, OpenMode.ForWrite) as SubDMesh;
      Entity newEnt;

      // Watertight meshes become solids and open meshes become surfaces. The first flag keeps
      // history only when the user chose that option, or follows the current preference.
      if (mesh.Watertight) {
        newEnt = mesh.ConvertToSolid(smooth, optimize);
      } else {
        newEnt = mesh.ConvertToSurface(smooth, optimize);
      }

      // The new entity is posted before the mesh is erased, so both changes belong to the same
      // transaction.
      Util.PostEntityToDb(trans, Util.curDb(), newEnt);
      mesh.Erase();
      return newEnt;
    }
  }//End of class MeshConvertor
}
