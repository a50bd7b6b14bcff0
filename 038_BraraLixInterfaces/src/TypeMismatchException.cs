/*
 * Exception that records an object's actual type name and the type name it was expected to have;
 * once either name is non-empty, Message is built from the two names instead of the constructor
 * text.
 */
using System;

namespace BraraLix.Interfaces
{
    public class TypeMismatchException : Exception
    {
        public TypeMismatchException()
        { }

        public TypeMismatchException(string message)
            : base(message)
        { }

        public TypeMismatchException(string message, Exception innerException)
            : base(message, innerException)
        { }

        public string ExpectedTypeName { get; set; }

        public override string Message
        {
            get
            {
                if (string.IsNullOrEmpty(ExpectedTypeName) && string.IsNullOrEmpty(ObjectTypeName))
                {
                    return base.Message;
                }                

                // A null name shows as a placeholder, while an empty name shows as blank text.
                return $"An object of type {ObjectTypeName ?? "<null ObjectTypeName>"} was expected to be of type {ExpectedTypeName ?? "<null ExpectedTypeName>"}.";
            }
        }

        public string ObjectTypeName { get; set; }
    }
}
