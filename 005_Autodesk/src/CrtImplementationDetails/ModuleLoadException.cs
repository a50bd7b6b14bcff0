/*
 * Exception for module load failures that can carry a message and a cause. The Nested constant
 * holds message text about a second exception that follows the primary one.
 */
using System;
using System.Runtime.Serialization;

namespace CrtImplementationDetails;

[Serializable]
internal class ModuleLoadException : Exception
{
    public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

    /// <summary>
    /// Deserialization constructor, which restores the state written by GetObjectData.
    /// </summary>
    protected ModuleLoadException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
    }

    public ModuleLoadException(string message, Exception innerException)
        : base(message, innerException)
    {
    }

    public ModuleLoadException(string message)
        : base(message)
    {
    }
}
