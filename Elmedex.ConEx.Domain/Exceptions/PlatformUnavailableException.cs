/*
 * Exception that wraps an underlying platform error and always requires both a message and an
 * inner exception.
 */
using System;

namespace Elmedex.ConEx.Domain.Exceptions
{
    public class PlatformUnavailableException : Exception
    {
        public PlatformUnavailableException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
