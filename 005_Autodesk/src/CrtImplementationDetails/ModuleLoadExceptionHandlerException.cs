/*
 * Extends the load exception with a second, nested exception held alongside the primary
 * InnerException. Serialization writes it under the "NestedException" key and reads it back.
 * ToString prints the type, the message and both exceptions in labeled sections.
 */
using System;
using System.Runtime.Serialization;
using System.Security;

namespace CrtImplementationDetails;

[Serializable]
internal class ModuleLoadExceptionHandlerException : ModuleLoadException
{
	private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

	private Exception nestedException;

	public Exception NestedException
	{
		get
		{
			return nestedException;
		}
		set
		{
			nestedException = value;
		}
	}

	protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
		// The key must match the one written in GetObjectData, or deserialization cannot find the
		// value.
		NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
	}

	public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
		: base(message, innerException)
	{
		NestedException = nestedException;
	}

	public override string ToString()
	{
		string innerString;
		if (base.InnerException != null)
		{
			innerString = base.InnerException.ToString();
		}
		else
		{
			innerString = string.Empty;
		}
		string nestedString;
		if (NestedException != null)
		{
			nestedString = NestedException.ToString();
		}
		else
		{
			nestedString = string.Empty;
		}
		// The slots map to the format placeholders: {0} type, {1} message, {2} primary exception,
		// {3} nested exception. A missing exception prints as an empty section, so the markers
		// always appear.
		object[] args = new object[4];
		args[0] = GetType();
		args[1] = base.Message ?? string.Empty;
		args[2] = innerString ?? string.Empty;
		args[3] = nestedString ?? string.Empty;
		return string.Format(formatString, args);
	}

	[SecurityCritical]
	public override void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		base.GetObjectData(info, context);
		// Stored after the base data so that a round trip through serialization keeps both
		// exceptions.
		info.AddValue("NestedException", NestedException, typeof(Exception));
	}
}
