/*
 * Defines the exception that AecbTransitionProperties throws when transition data cannot be
 * gathered or validated; it carries a message and, optionally, an inner exception.
 */
using System;

namespace Autodesk.Aec.Building.SubscriptionUtilities.AecbDuctTransitionUtility
{
    class AecbDuctTransitionUtilityException : Exception
    {
        public AecbDuctTransitionUtilityException()
        {
        }

        public AecbDuctTransitionUtilityException(string message) : base(message)
        {
        }

        public AecbDuctTransitionUtilityException(string message, Exception innerException)  : base(message, innerException)
        {
        }

        /// <summary>
        /// Serialization constructor, which lets the base Exception restore its state from the
        /// serialized data.
        /// </summary>
        protected AecbDuctTransitionUtilityException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
            : base(info, context)
        {
        }
    }
}
