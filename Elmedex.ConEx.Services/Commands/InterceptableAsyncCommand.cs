using System;
using System.Threading.Tasks;
using System.Threading;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.ConEx.Services.Commands
{
    /// <summary>
    /// Represents an invokable command with a user configurable behavior. Exceptions
    /// that escape task execution will by default be logged as well as surfaced to the
    /// user in alert form.
    /// 
    /// Unhandled exceptions will cancel remaining tasks.
    /// </summary>
    public class InterceptableAsyncCommand : AsyncCommand, IInterceptableAsyncCommand
    {
        public InterceptableAsyncCommand(
            ILogger logger,
            IAlertService alertService,
            Func<object, CancellationToken, Task> execute,
            IReplicatedContentService replicatedContentService,
            Func<bool> canExecute = null)
            : base(logger, alertService, execute, replicatedContentService, canExecute)
        {
        }

        /// <summary>
        /// Wraps the existing handler for <see cref="Exception"> of
        /// type <typeparamref name="T"> with a new handler.
        /// </summary>
        /// <param name="handler"></param>
        /// <returns>generic void</returns>
        public void Intercept<T>(Action<T> handler) where T : Exception
        {
            IExceptionHandler currentHandler;
            if (!_exceptionHandlers.TryGetValue(typeof(T), out currentHandler))
            {
                throw new InvalidOperationException(
                    $"Could not intercept exceptions of type {typeof(T).FullName} because no handler is currently registered."
                    );
            }
            var newHandler = new ExceptionHandler<T>(x =>
            {
                handler(x);
                return currentHandler.HandleException(x);
            });
            _exceptionHandlers[typeof(T)] = newHandler;
        }
    }
}
