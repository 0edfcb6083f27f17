/*
 * Creates an IAsyncCommand from a cancellable async action and an optional can-execute check.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.ConEx.Services.Commands
{
    public delegate IAsyncCommand IAsyncCommandFactory(Func<object, CancellationToken, Task> execute, Func<bool> canExecute = null);
}
