/*
 * Exception type for pollen responses, offering the three standard Exception constructors: no
 * arguments, a message, or a message with an inner exception.
 */
using System;

namespace Elmedex.ConEx.Domain.Exceptions.Things
{
    public class PollenResponseException : Exception
    {
        public PollenResponseException()
            : base()
        {
        }

        public PollenResponseException(string message) : base(message)
        {
        }

        public PollenResponseException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
