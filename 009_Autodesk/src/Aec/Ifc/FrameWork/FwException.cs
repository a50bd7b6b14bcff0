using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// Error of the IFC framework. A numbered error carries its code and the arguments that name the
	/// failing class or function: 1xxx geometry, 2xxx object, 4xxx data.
	/// </summary>
	[Serializable]
	public class FwException : Exception
	{
		private readonly int m_errorCode;
		private readonly object[] m_arguments;

		public FwException() { }

		public FwException(string message) : base(message) { }

		public FwException(string message, Exception innerException) : base(message, innerException) { }

		public FwException(int errorCode, params object[] arguments)
			: base(FormatMessage(errorCode, arguments))
		{
			m_errorCode = errorCode;
			m_arguments = arguments ?? new object[0];
		}

		public int ErrorCode { get { return m_errorCode; } }

		public object[] Arguments { get { return m_arguments; } }

		private static string FormatMessage(int errorCode, object[] arguments)
		{
			string args = arguments == null ? "" : string.Join(", ", Array.ConvertAll(arguments, a => Convert.ToString(a)));
			return "Framework error " + errorCode + (args.Length > 0 ? ": " + args : "");
		}
	}
}
