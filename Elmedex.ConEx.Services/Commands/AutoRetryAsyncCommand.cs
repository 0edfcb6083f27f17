using System;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.ConEx.Services.Commands
{
    public class AutoRetryAsyncCommand : AsyncCommand, IAutoRetryAsyncCommand
    {
        /// The number of remaining retries before invoking <see cref="Cancel()"/>.
        protected int _numAttempts;

        public AutoRetryAsyncCommand(
            ILogger logger,
            IAlertService alertService,
            Func<object, CancellationToken, Task> execute,
            int maximumRetries,
            IReplicatedContentService replicatedContentService,
            Func<bool> canExecute = null):
            base(logger, alertService, execute, replicatedContentService, canExecute)
        {
            MaximumRetries = maximumRetries;
        }

        /// <summary>
        /// The maximum number of retries for each <see cref="Func<Task>">,
        /// when applicable.
        /// </summary>
        public int MaximumRetries { get; private set; }

        /// <summary>
        /// Will automatically retry up to <see cref="MaximumRetries"/> per <see cref="Func<Task>">,
        /// when applicable.
        /// </summary>
        public override async Task ExecuteAsync(object parameter)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            OnStart();

            var complete = false;
            _numAttempts = 1;
            while (!complete && _numAttempts <= MaximumRetries)
            {
                complete = await AttemptExecuteAsync(parameter, cts);
                _numAttempts++;
            }

            OnComplete();
        }

        /// <summary>
        /// See <see cref="AsyncCommand.Handle(Exception)"/>.
        /// Handles unintercepted <see cref="Exception"/>. Will terminate with an alert
        /// However, may continue if <see cref="Exception"> was intercepted.
        /// </summary>
        /// <param name="ex">The <see cref="Exception"> caught.</param>
        /// <returns><see cref="bool"/> indicating whether <see cref="Exception"/> was intercepted.</returns>
        protected override bool Handle(Exception ex)
        {
            var success = false;
            IExceptionHandler handler;
            if (_exceptionHandlers.TryGetValue(ex.GetType(), out handler))
            {
                _logger.Error(ex);
                success = handler.HandleException(ex);
            }
            else if (_exceptionHandlers.TryGetValue(typeof(Exception), out handler))
            {
                _logger.Error(ex);
                success = handler.HandleException(ex);
            }
            if (!success)
            {
                if(_numAttempts < MaximumRetries)
                {
                    _logger.Error(ex, "Unhandled exception on attempt {0}. " +
                        "Will retry up to {1} more time(s)."
                            , _numAttempts + 1
                            , MaximumRetries - _numAttempts - 1
                            );
                    return success;
                }
                else
                {
                    _cancellationTokenSource?.Cancel();
                    _logger.Fatal(ex, "Unhandled exception on attempt {0}. " +
                        "Will not retry."
                            , _numAttempts
                            );
                    _alertService.DisplayAlert(
                        _replicatedContentService.GetString("Alert_Unhandled_Exception_Title"),
                        _replicatedContentService.GetString("Alert_Unhandled_Exception"),
                        "OK"
                    );
                }
            }

            return success;
        }
    }
}
