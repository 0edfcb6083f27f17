/*
 * Async command that can register handlers for each exception type.
 */
using System;

namespace Elmedex.ConEx.Services.Commands
{
    public interface IInterceptableAsyncCommand : IAsyncCommand
    {
        void Intercept<T>(Action<T> handler) where T : Exception;
    }
}
