/*
 * Creates an IInterceptableAsyncCommand from an action and an optional can-execute check.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.ConEx.Services.Commands
{
    public delegate IInterceptableAsyncCommand IInterceptableAsyncCommandFactory(Func<object, CancellationToken, Task> execute, Func<bool> canExecute = null);
}
