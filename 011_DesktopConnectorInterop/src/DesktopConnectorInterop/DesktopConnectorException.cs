/*
 * Exception carrying a Desktop Connector ReturnCode together with a user-facing ErrorInfo chosen
 * from that code. Each constructor stores the code and looks up the ErrorInfo once through
 * GetErrorInfo; the message comes from the base Exception, the given string or the inner
 * exception.
 */
using System;
using CollaborationUtils;

namespace DesktopConnectorInterop
{
    public class DesktopConnectorException : Exception
    {
        /// <summary>
        /// The requires-update and forced-update codes both map to the same update message; any
        /// code not listed gets a new, empty ErrorInfo rather than null.
        /// </summary>
        static private CollaborationUtils.ErrorInfo GetErrorInfo(ReturnCode errorCode)
        {
            CollaborationUtils.ErrorInfo errorInfo = null;
            switch (errorCode)
            {
                case ReturnCode.DesktopConnectorApiRequiresUpdateError:
                    errorInfo = ErrorMessagesResouces.DesktopConnectorApiRequiresUpdateMessage;
                    break;

                case ReturnCode.DesktopConnectorRequiresUpdateError:
                    errorInfo = ErrorMessagesResouces.DesktopConnectorRequireUpdateMessage;
                    break;

                case ReturnCode.DesktopConnectorForcedUpdateError:
                    errorInfo = ErrorMessagesResouces.DesktopConnectorRequireUpdateMessage;
                    break;

                case ReturnCode.DesktopConnectorNotRunningError:
                    errorInfo = ErrorMessagesResouces.DesktopConnectorNotRunningMessage;
                    break;

                case ReturnCode.DesktopConnectorNotInstalledError:
                    errorInfo = ErrorMessagesResouces.DesktopConnectorNotInstalledMessage;
                    break;

                case ReturnCode.DesktopConnectorApiError:
                    errorInfo = ErrorMessagesResouces.DesktopConnectorApiErrorMessage;
                    break;

                case ReturnCode.NoInternetConnectionError:
                    errorInfo = ErrorMessagesResouces.NoInternetConnectionErrorMessage;
                    break;

                default:
                    errorInfo = new ErrorInfo();
                    break;
            }

            return errorInfo;
        }

        public DesktopConnectorException(ReturnCode errorCode)
        {
            Code = errorCode;
            Error = GetErrorInfo(errorCode);
        }

        public DesktopConnectorException(ReturnCode errorCode, string message)
                : base(message)
        {
            Code = errorCode;
            Error = GetErrorInfo(errorCode);
        }

        /// <summary>
        /// innerException must not be null, because its Message is read before the constructor body
        /// runs.
        /// </summary>
        public DesktopConnectorException(ReturnCode errorCode, Exception innerException)
                : base(innerException.Message, innerException)
        {
            Code = errorCode;
            Error = GetErrorInfo(errorCode);
        }

        /// <summary>
        /// Code has a public setter, but Error is set only in the constructors, so changing Code
        /// later leaves Error describing the original code.
        /// </summary>
        public ReturnCode Code
        {
            get;
            set;
        }

        public ErrorInfo Error
        {
            get;
            private set;
        }
    }
}
