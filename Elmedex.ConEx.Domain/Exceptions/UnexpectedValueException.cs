/*
 * Parameterless exception carrying only the default Exception message.
 */
using System;

namespace Elmedex.ConEx.Domain.Exceptions
{
    public class UnexpectedValueException : Exception
    {
        public UnexpectedValueException()
        {
        }
    }
}
