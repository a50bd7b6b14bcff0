using System;
using System.Runtime.Serialization;
using System.Security;

namespace CrtImplementationDetails;

/// <summary>
/// Carries two failures: InnerException is the primary load error and NestedException the one
/// raised while handling it.
/// </summary>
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

	/// <summary>
	/// Restores NestedException, which GetObjectData writes under the same key; renaming one side
	/// breaks deserialization.
	/// </summary>
	protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
		NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
	}

	public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
		: base(message, innerException)
	{
		NestedException = nestedException;
	}

	/// <summary>
	/// Null inner or nested exceptions print as empty sections, so ToString never throws on a
	/// partly filled instance.
	/// </summary>
	public override string ToString()
	{
		string text;
		if (base.InnerException != null)
		{
			text = base.InnerException.ToString();
		}
		else
		{
			text = string.Empty;
		}
		string text2 = text;
		string text3;
		if (NestedException != null)
		{
			text3 = NestedException.ToString();
		}
		else
		{
			text3 = string.Empty;
		}
		object[] args = new object[4];
		Type type = GetType();
		args[0] = type;
		args[1] = base.Message ?? string.Empty;
		args[2] = text2 ?? string.Empty;
		args[3] = text3 ?? string.Empty;
		return string.Format(formatString, args);
	}

	/// <summary>
	/// Adds NestedException after the base data so round-tripping keeps both exceptions.
	/// </summary>
	[SecurityCritical]
	public override void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		base.GetObjectData(info, context);
		object value = NestedException;
		info.AddValue("NestedException", value, typeof(Exception));
	}
}
