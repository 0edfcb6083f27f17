/*
 * Creates an IDelayedRetryAsyncCommand from an action, a list of delays and an optional
 * can-execute check.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;


namespace Elmedex.ConEx.Services.Commands
{
    public delegate IDelayedRetryAsyncCommand IDelayedRetryAsyncCommandFactory(Func<object, CancellationToken, Task> execute, IList<TimeSpan> delays,
        Func<bool> canExecute = null);
}
