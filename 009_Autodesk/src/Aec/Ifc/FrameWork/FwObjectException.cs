using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>Object error of the framework (codes 2xxx), naming the class that failed.</summary>
	[Serializable]
	public class FwObjectException : FwException
	{
		public FwObjectException(int errorCode, params object[] arguments) : base(errorCode, arguments) { }
	}
}
