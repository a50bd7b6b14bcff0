/*
 * Wraps a native AecUiToolTip so managed code can display it: Show casts the wrapped pointer to
 * AdToolTip and hands it, with x and y, to Module1.ShowToolTip, keeping the wrapper alive across
 * the native call.
 */
using System;

using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec
{
	public class UiToolTip : global::Autodesk.AutoCAD.Runtime.DisposableWrapper
	{
		#region ObjectARX and OMF

		internal unsafe new global::AecUiToolTip *GetImpObj()
		{
			unsafe
			{
				void* pointer = this.UnmanagedObject.ToPointer();
				global::System.GC.KeepAlive(this);
				return (global::AecUiToolTip *) pointer;
			}
		}
		#endregion

		public unsafe void Show(int x, int y)
		{
			unsafe
			{
				Module1.ShowToolTip((AdToolTip *) this.GetImpObj(), x, y);
			}
			global::System.GC.KeepAlive(this);
		}
		/// <summary>
		/// Empty override: disposing this wrapper releases nothing on the native side.
		/// </summary>
		protected override void DeleteUnmanagedObject()
		{
		}
	}
}
