/*
 * Exception type whose messages report a C++ module failing to load. It offers message and
 * inner-exception constructors, plus the serialization constructor that [Serializable] requires.
 * The attributes silence code-analysis rules about its constructors, its visibility and its base
 * type.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace CrtImplementationDetails
{
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    [SuppressMessage("Microsoft.Design", "CA1064:ExceptionsShouldBePublic")]
    [SuppressMessage("Microsoft.Design", "CA1058:TypesShouldNotExtendCertainBaseTypes")]
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        protected ModuleLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public ModuleLoadException(string message) : base(message)
        {
        }

        /// <summary>
        /// Message text for a secondary exception that follows the primary load failure.
        /// </summary>
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
    }
}
