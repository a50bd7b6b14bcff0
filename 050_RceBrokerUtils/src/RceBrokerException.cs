/*
 * Exception type for broker failures, with message and inner-exception constructors plus the
 * serialization constructor a [Serializable] exception needs.
 */
using System;

namespace RceBrokerUtils
{
  [Serializable]
  public class RceBrokerException : Exception
  {
    public RceBrokerException(string message): base(message)
    {
    }

    public RceBrokerException(string message, Exception inner): base(message, inner)
    { }

    protected RceBrokerException(
      System.Runtime.Serialization.SerializationInfo
        info, System.Runtime.Serialization.StreamingContext context) : base(
      info, context)
    { }
  }
}
