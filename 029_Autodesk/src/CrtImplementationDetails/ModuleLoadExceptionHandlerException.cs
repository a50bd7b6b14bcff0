/*
 * Builds the report for a module load failure whose handling raised a second exception. The first
 * failure travels as the base InnerException and the later one as NestedException. ToString lays
 * both out in the fixed report of formatString. Serialization writes NestedException under one
 * key, and the protected constructor reads it back from that key.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security;

namespace CrtImplementationDetails
{
    /// <summary>
    /// Derives from ModuleLoadException, so any catch of that type also catches this one.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors")]
    [SuppressMessage("Microsoft.Design", "CA1064:ExceptionsShouldBePublic")]
    [SuppressMessage("Microsoft.Design", "CA1058:TypesShouldNotExtendCertainBaseTypes")]
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Format arguments: type name, message, primary exception text, nested exception text.
        /// </summary>
        const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
        private Exception _nestedException;
        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Restores the nested exception saved by GetObjectData; the key must match that
            // method.
            NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
        }

        /// <summary>
        /// innerException is the primary failure, printed as {2}; nestedException is the one raised
        /// while handling it, printed as {3}.
        /// </summary>
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public Exception NestedException
        {
            get
            {
                return _nestedException;
            }
            set
            {
                _nestedException = value;
            }
        }

        /// <summary>
        /// Null parts print as empty strings so the report layout stays fixed.
        /// </summary>
        public override string ToString()
        {
            string innerString = null;
            string nestedString = null;
            if (InnerException != null)
                innerString = InnerException.ToString();

            if (NestedException != null)
                nestedString = NestedException.ToString();

            // Example: if there is no nested exception, {3} is empty and the nested block prints
            // with one empty line between its start and end markers.
            return String.Format(formatString,
                GetType(),
                Message == null ? String.Empty : Message,
                innerString == null ? String.Empty : innerString,
                nestedString == null ? String.Empty : nestedString);
        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base call serializes the message and inner exception; without it they would be
            // lost on a round trip.
            base.GetObjectData(info, context);

            // Stored under the same key the deserializing constructor reads.
            info.AddValue("NestedException", NestedException, typeof(Exception));
        }
    }
}
