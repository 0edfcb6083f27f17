/*
 * Declares queuing an action onto the main thread, returning an awaitable Task.
 */
namespace Elmedex.ConEx.Services.Helpers
{
    using System;
    using System.Threading.Tasks;

    public interface IThreadHelper
    {
        Task BeginInvokeOnMainThread(Action action);
    }
}
