/*
 * An exception that carries a NetworkStatus for the handler to inspect. No message is passed, so
 * Message holds the default text.
 */
using System;
using Elmedex.ConEx.Domain.Provisioning.Models;

namespace Elmedex.ConEx.Domain.Provisioning.Exceptions
{
    public class NetworkConnectException : Exception
    {
        public NetworkStatus NetworkStatus { get; private set; }

        public NetworkConnectException(NetworkStatus status)
        {
            NetworkStatus = status;
        }
    }
}
