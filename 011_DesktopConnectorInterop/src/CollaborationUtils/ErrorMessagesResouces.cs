/*
 * Supplies the user-facing text for each drive client failure case, all under one shared title.
 */
namespace CollaborationUtils
{
    /// <summary>
    /// The user-facing messages of the drive client's errors; each read gives a new ErrorInfo.
    /// </summary>
    public static class ErrorMessagesResouces
    {
        /// <summary>
        /// Only the text differs between messages, so a caller that changes a returned ErrorInfo
        /// affects no later read.
        /// </summary>
        private static ErrorInfo Message(string text) => new ErrorInfo { Title = "Cloud drive", Text = text };

        public static ErrorInfo DesktopConnectorApiRequiresUpdateMessage => Message("The drive client's programming interface needs an update.");
        public static ErrorInfo DesktopConnectorRequireUpdateMessage => Message("The drive client needs an update.");
        public static ErrorInfo DesktopConnectorNotRunningMessage => Message("The drive client is not running.");
        public static ErrorInfo DesktopConnectorNotInstalledMessage => Message("The drive client is not installed.");
        public static ErrorInfo DesktopConnectorApiErrorMessage => Message("The drive client reported an error.");
        public static ErrorInfo NoInternetConnectionErrorMessage => Message("There is no internet connection.");
    }
}
