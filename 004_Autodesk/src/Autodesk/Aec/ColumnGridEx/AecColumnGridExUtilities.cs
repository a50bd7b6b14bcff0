/*
 * Static bridges from managed wrappers to native routines on Module1: each unwraps UnmanagedObject
 * into a raw pointer and casts it to one native type (AecDbEntity, AcDbEntity, AcDbObject or
 * AecImpObj), so the argument must be non-null and must really wrap that type. The two formatting
 * helpers forward to three-argument overloads with both extra arguments fixed at -1.
 */
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;


namespace Autodesk.Aec.ColumnGridEx
{
	public partial class AecColumnGridExUtilities
	{
		public static unsafe void SetLayer(Autodesk.Aec.DatabaseServices.Entity dbEntity)
		{
			unsafe
			{
				Module1.SetLayer((AecDbEntity *) dbEntity.UnmanagedObject.ToPointer());
			}
		}
		public static unsafe void AddToCurrentSpace(Autodesk.AutoCAD.DatabaseServices.Entity entity)
		{
			unsafe
			{
				// Passes the entity's native address to Module1.AddToCurrentSpace. The entity must still wrap a
				// live native object.
				Module1.AddToCurrentSpace((AcDbEntity *) entity.UnmanagedObject.ToPointer());
			}
		}
		public static unsafe void CloseObject(DBObject dbObject)
		{
			unsafe
			{
				// Passes the object's native address to Module1.CloseObject. The wrapper must still hold a
				// live native object when this runs.
				Module1.CloseObject((AcDbObject *) dbObject.UnmanagedObject.ToPointer());
			}
		}
		/// <summary>
		/// For example GetStringFromDistance(2.5) becomes GetStringFromDistance(2.5, -1, -1); the
		/// returned text comes entirely from that overload.
		/// </summary>
		public static string GetStringFromDistance(double value)
		{
			return Autodesk.Aec.ColumnGridEx.AecColumnGridExUtilities.GetStringFromDistance(value, -1, -1);
		}
		public static string GetStringFromAngle(double value)
		{
			return Autodesk.Aec.ColumnGridEx.AecColumnGridExUtilities.GetStringFromAngle(value, -1, -1);
		}
		public static unsafe void AssertWriteEnabled(DBObject dbObject, bool autoUndo, bool recordModified)
		{
			unsafe
			{
				// autoUndo and recordModified reach the native call unchanged;
				// AssertParentWriteEnabled forwards them the same way.
				Module1.AssertWriteEnabled((AcDbObject *) dbObject.UnmanagedObject.ToPointer(), autoUndo, recordModified);
			}
		}
		public static unsafe void AssertParentWriteEnabled(Autodesk.Aec.DatabaseServices.ImpObject impObject, bool autoUndo, bool recordModified)
		{
			unsafe
			{
				Module1.AssertParentWriteEnabled((AecImpObj *) impObject.UnmanagedObject.ToPointer(), autoUndo, recordModified);
			}
		}
	}
}
