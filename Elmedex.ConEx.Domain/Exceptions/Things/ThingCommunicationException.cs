/*
 * Exception type for thing communication failures, offering the standard constructors: no
 * arguments, a message, or a message with an inner exception.
 */
using System;

namespace Elmedex.ConEx.Domain.Exceptions.Things
{
    public class ThingCommunicationException : Exception
    {
        public ThingCommunicationException()
            : base()
        {
        }

        public ThingCommunicationException(string message) : base(message)
        {
        }

        public ThingCommunicationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
