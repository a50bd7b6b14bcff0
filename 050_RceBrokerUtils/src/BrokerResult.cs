/*
 * Wraps the outcome of a broker run as cancelled, failed or successful, built through the static
 * factories or directly from a BackgroundWorker's RunWorkerCompletedEventArgs. Both constructors
 * keep the states exclusive: a cancelled result stores neither error nor result, and a result is
 * stored only when there is no error. An error whose message names CommunicationException or one
 * of its exported subclasses is swapped for a CommunicationException carrying readable multi-line
 * text from resources. The set of those names is filled lazily on first use and shared by all
 * instances.
 */
using System;
using System.Text;
using System.Reflection;
using System.ServiceModel;
using System.Collections.Generic;
using System.ComponentModel;
using RceBrokerUtils.Properties;

namespace RceBrokerUtils
{
    /// <summary>Broker results.</summary>
    public class BrokerResult
    {
        /// <summary>Returns broker result for cancelled state.</summary>
        public static BrokerResult FromCancelled
        {
          get
          {
            return new BrokerResult(
                isCancelled: true,
                error: null,
                result: null
              );
          }
        }

        /// <summary>Constructor for error state.</summary>
        public static BrokerResult FromException(Exception e)
        {
          return new BrokerResult(
              isCancelled: false,
              error: e,
              result: null
            );
        }

        /// <summary>Constructor for broker result message.</summary>
        public static BrokerResult FromResult(object o)
        {
          return new BrokerResult(
              isCancelled: false,
              error: null,
              result: o
            );
        }

        /// <summary>Empty result.</summary>
        public static BrokerResult Empty
        {
          get
          {
            return new BrokerResult(
              isCancelled: false,
              error: null,
              result: null
              );
          }
        }

        /// <summary>Is cancelled.</summary>
        public bool Cancelled { get; set; }

        /// <summary>Error.</summary>
        public Exception Error { get; }

        /// <summary>Error with communication failures replaced by a readable message.</summary>
        public Exception PatchedError { get => PatchError(Error); }

        /// <summary>Has error.</summary>
        public bool HasError { get => Error != null; }

        /// <summary>Result.</summary>
        public object Result { get; }

        /// <summary>Constructor.</summary>
        public BrokerResult(bool isCancelled, Exception error, object result)
        {
          // Cancelled stays settable, but Error and Result are get-only and fixed here, so setting
          // Cancelled later leaves them unchanged.
          Cancelled = isCancelled;

          if (!Cancelled)
          {
            Error = error;

            if (Error == null)
            {
              Result = result;
            }
            else
            {
              // PatchedError applies the same check again; a replaced exception passes through
              // unchanged, because its message is the resource text rather than a type name.
              Error = PatchError(Error);
            }
          }
        }

        /// <summary>
        /// Reads arg.Result only when the run was neither cancelled nor failed, because
        /// RunWorkerCompletedEventArgs.Result throws in those cases.
        /// </summary>
        public BrokerResult(RunWorkerCompletedEventArgs arg)
        {
          Cancelled = arg.Cancelled;

          if (!Cancelled)
          {
            Error = arg.Error;

            if (Error == null)
            {
              Result = arg.Result;
            }
            else
            {
              Error = PatchError(Error);
            }
          }
        }

        /// <summary>
        /// Holds type names, compared ignoring case, and is static, so it is filled once for all
        /// instances.
        /// </summary>
        private static readonly HashSet<string> CommMessages
          = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        private static Exception PatchError(Exception error)
        {
          FillCommunicationExceptions();

          // The whole Message must equal a name: "communicationexception" matches, but
          // "CommunicationException: timed out" does not.
          if
          (
            error != null &&
            CommMessages.Contains(error.Message)
          )
          {
            error = new CommunicationException(NiceStringForCOFE());
          }

          return error;
        }

        /// <summary>
        /// Unlike the exception overload, this one matches any substring, so
        /// "CommunicationException: timed out" is replaced entirely by the readable text.
        /// </summary>
        public static string PatchError(string error)
        {
          FillCommunicationExceptions();

          foreach (var commMessage in CommMessages)
          {
            if (error.Contains(commMessage))
            {
              return NiceStringForCOFE();
            }
          }

          return error;
        }

        private static void FillCommunicationExceptions()
        {
          // A non-empty set means the reflection scan has already run, so later calls skip it.
          if (CommMessages.Count > 0) return;

          var Base = typeof(CommunicationException);
          CommMessages.Add(Base.Name);

          var assembly = typeof(CommunicationException).Assembly;

          // Only public types of the assembly that defines CommunicationException are scanned, so
          // subclasses declared elsewhere are not added.
          foreach (var t in assembly.GetExportedTypes())
          {
            // Constraints
            //
            if (!t.IsClass) continue;
            if (t.IsInterface) continue;
            if (!t.IsSubclassOf(Base)) continue;

            CommMessages.Add(t.Name);
          }
        }

        private static string NiceStringForCOFE()
        {
          var message = new StringBuilder();
          // Builds the header, then three bulleted resource lines, each preceded by a line break,
          // and a final line break.
          message.Append(Resources.COFE_HEADER);
          message.Append("\n\r" + "• " + Resources.COFE_LINE1);
          message.Append("\n\r" + "• " + Resources.COFE_LINE2);
          message.Append("\n\r" + "• " + Resources.COFE_LINE3);

          message.Append("\n\r");

          return message.ToString();
        }
        
        }
}
