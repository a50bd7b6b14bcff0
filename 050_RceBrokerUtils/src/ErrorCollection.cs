using System.Text;
using System.Collections.Concurrent;

namespace RceBrokerUtils
{
    /// <summary>Process error queue (thread-safe).</summary>
    public class ErrorCollection : ConcurrentQueue<string>
    {

        /// <summary>Concatenate all errors and clear the collection.</summary>
        public new string Clear()
        {
          var sb = new StringBuilder();

          // Dequeues until empty, so messages added while this runs are also taken; an empty queue
          // gives an empty string.
          while (TryDequeue(out var res))
          {
            sb.AppendLine(res);
          }

          return sb.ToString();
        }

        /// <summary>Concatenate without clearing</summary>
        public string Peek(string separator)
        {
          // Reads a snapshot of the queue and leaves it unchanged.
          return string.Join(separator, this);
        }

    }
}
