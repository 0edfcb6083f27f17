/*
 * Retrying async command that exposes its list of delays.
 */
using System;
using System.Collections.Generic;

namespace Elmedex.ConEx.Services.Commands
{
    public interface IDelayedRetryAsyncCommand : IAutoRetryAsyncCommand
    {
        IList<TimeSpan> Delays { get; }
    }
}
