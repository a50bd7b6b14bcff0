/*
 * Defines two serializable exception types for a failed module load. ModuleLoadException carries
 * only a message and an optional inner exception; ModuleLoadExceptionHandlerException adds a
 * nested exception, which ToString prints after the primary one and which GetObjectData and the
 * serialization constructor store and restore under the key NestedException.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace CrtImplementationDetails
{
	[Serializable()]
	internal class ModuleLoadException : Exception
	{
		public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

		protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context) {}
		public ModuleLoadException(string message, Exception innerException) : base(message, innerException) {}
		public ModuleLoadException(string message) : base(message) {}
	}

	[Serializable()]
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
		private Exception nested;

		/// <summary>
		/// Reads the same NestedException key that GetObjectData writes, so renaming only one side
		/// breaks deserialization.
		/// </summary>
		protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context) { NestedException = (Exception)info.GetValue("NestedException", typeof(Exception)); }
		public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException) { NestedException = nestedException; }

		public Exception NestedException { get { return nested; } set { nested = value; } }

		/// <summary>
		/// A null Message, InnerException or nested exception each becomes an empty string, so all
		/// four format slots get a value.
		/// </summary>
		public override string ToString() { return String.Format(formatString, GetType(), Message == null ? String.Empty : Message, InnerException == null ? String.Empty : InnerException.ToString(), nested == null ? String.Empty : nested.ToString()); }

		[SecurityCritical]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData (info, context);
			info.AddValue("NestedException", NestedException, typeof(Exception));
		}
	}
}
