using System;
using System.Linq;

namespace BraraLix.Interfaces
{
    /// <summary>
    /// Supplied by the caller and shown when a navigation call fails.
    /// </summary>
    public interface IErrorDialog
    {
        /// <summary>
        /// Called from Dialog UI to indicate that it needs to do something
        /// but there was a failure
        /// </summary>
        /// <param name="ex">The exception behind the failure, if any.</param>
        /// <returns>The user's choice to try again or cancel.</returns>
        ErrorDialogResult ShowErrorDialog(Exception ex = null);
    }
}
