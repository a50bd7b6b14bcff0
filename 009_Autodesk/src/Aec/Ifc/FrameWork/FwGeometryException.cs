using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>Geometry error of the framework (codes 1xxx).</summary>
	[Serializable]
	public class FwGeometryException : FwException
	{
		public FwGeometryException(int errorCode, params object[] arguments) : base(errorCode, arguments) { }
	}
}
