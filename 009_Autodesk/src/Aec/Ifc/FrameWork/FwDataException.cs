using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>Data error of the framework (codes 4xxx): a value breaks a rule of its class.</summary>
	[Serializable]
	public class FwDataException : FwException
	{
		public FwDataException(int errorCode, string className, string message) : base(errorCode, className, message) { }
	}
}
