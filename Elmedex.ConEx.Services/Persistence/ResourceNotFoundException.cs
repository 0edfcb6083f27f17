/*
 * Thrown when no embedded resource name ends with the requested file name.
 */
using System;

namespace Elmedex.ConEx.Services.Persistence
{
    public class ResourceNotFoundException : Exception
    {
        public ResourceNotFoundException(string message) : base(message)
        {
        }
    }
}
