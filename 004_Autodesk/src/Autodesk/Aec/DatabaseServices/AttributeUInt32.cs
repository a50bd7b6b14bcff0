/*
 * Wraps a native AecAttributeUInt32 as an Attribute: the constructor passes the native pointer and
 * autoDelete flag to the base, and GetImpObj returns that same pointer typed.
 */
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.DatabaseServices
{
	[global::Autodesk.AutoCAD.Runtime.WrapperAttribute("AecAttributeUInt32")]
	public class AttributeUInt32 : Autodesk.Aec.DatabaseServices.Attribute
	{
		#region ObjectARX and OMF

		internal unsafe new global::AecAttributeUInt32 *GetImpObj()
		{
			unsafe
			{
				void* pointer = this.UnmanagedObject.ToPointer();
				// Keeps this wrapper reachable until the pointer is read, so the collector cannot
				// reclaim it before then.
				global::System.GC.KeepAlive(this);
				return (global::AecAttributeUInt32 *) pointer;
			}
		}
		#endregion

		protected internal AttributeUInt32(global::System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}
}
