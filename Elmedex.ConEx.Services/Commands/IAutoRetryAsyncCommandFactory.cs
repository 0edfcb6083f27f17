/*
 * Creates an IAutoRetryAsyncCommand from an action, a maximum retry count and an optional
 * can-execute check.
 */
using System;
using System.Threading;
using System.Threading.Tasks;


namespace Elmedex.ConEx.Services.Commands
{
    public delegate IAutoRetryAsyncCommand IAutoRetryAsyncCommandFactory(Func<object, CancellationToken, Task> execute, int maximumRetries, Func<bool> canExecute = null);
}
