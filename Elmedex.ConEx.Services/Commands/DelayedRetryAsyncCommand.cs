using System;
using System.Threading.Tasks;
using System.Threading;
using System.Collections.Generic;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.ConEx.Services.Commands
{
    /// <summary>
    /// Represents an command that will retry up to `n` times, applicable per task
    /// added with a delay between retrys that's is represented by `TimeSpan[n]`.
    /// 
    /// Exceptions that escape task execution will be logged as well as surfaced to the user in alert form.
    /// Unhandled exceptions will cancel execution immediately.
    /// </summary>
    public class DelayedRetryAsyncCommand : AutoRetryAsyncCommand, IDelayedRetryAsyncCommand
    {
        /// <summary>
        /// Represents delays between retries.
        /// </summary>
        /// <value>The delays.</value>
        public IList<TimeSpan> Delays { get; private set; }

        /// <summary>
        /// Configures a new instance of the <see cref="DelayedRetryAsyncCommand"/> class.
        /// </summary>
        /// <param name="logger">See <see cref="ILogger"></param>
        /// <param name="alertService">See <see cref="IAlertService"></param>
        /// <param name="execute">See <see cref="Func<Task>"></param>
        /// <param name="delays">The <see cref="TimeSpan"> to apply between retries.</param>
        public DelayedRetryAsyncCommand(
            ILogger logger,
            IAlertService alertService,
            Func<object, CancellationToken, Task> execute,
            IList<TimeSpan> delays,
            IReplicatedContentService replicatedContentService,
            Func<bool> canExecute = null):
            base(logger, alertService, execute, delays.Count, replicatedContentService, canExecute)
        {
            Delays = delays;
        }

        /// <summary>
        /// Will retry <see cref="Func<Task>"> up to a maximum of `Delays.Count` times.
        /// </summary>
        /// /// See <see cref="MaximumRetries"/> inherited from <see cref="AutoRetryAsyncCommand"/>.
        public override async Task ExecuteAsync(object parameter)
        {
            OnStart();
            
            _numAttempts = 0;
            bool complete = await AttemptExecuteAsync(parameter);

            while (!complete && _numAttempts < MaximumRetries)
            {
                await Task.Delay(Delays[_numAttempts]);
                _numAttempts++;
                complete = await AttemptExecuteAsync(parameter);
            }
            
            OnComplete();
        }
    }
}
