/*
 * Exception that the open and save methods of ICloudFilesDialog are documented to throw when the
 * user cancels.
 */
using System;

namespace BraraLix.Interfaces
{
    public class UserCanceledException : Exception
    {
        public UserCanceledException()
        { }

        public UserCanceledException(string message)
            : base(message)
        { }

        public UserCanceledException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
