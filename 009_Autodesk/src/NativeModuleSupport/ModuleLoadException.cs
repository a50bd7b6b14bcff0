using System;
using System.Runtime.Serialization;

namespace NativeModuleSupport
{
	/// <summary>
	/// Exception for the case when the C++ module fails to load into the process.
	/// </summary>
	[Serializable]
	internal class ModuleLoadException : Exception
	{
		/// <summary>
		/// The nested exception subheader for when a top exception was caused by another exception.
		/// </summary>
		public const string Nested =
			"A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
		
		// Serialization constructor required by .NET
		protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context) { }

		/// <summary>
		/// Constructor for the case when we have a message and an inner exception for this exception.
		/// </summary>
		/// <param name="message">The exception message</param>
		/// <param name="innerException">The inner exception that occurred that was the cause of this one</param>
		public ModuleLoadException(System.String message, System.Exception innerException) : base(message, innerException) { }

		/// <summary>
		/// Constructor for the case when we have a message but no inner exception.
		/// </summary>
		/// <param name="message">The exception message</param>
		public ModuleLoadException(string message) : base(message) { }
	}

}
