/*
 * Queues an action onto the Xamarin.Forms main thread; the returned task ends when the action has
 * run there, faulted with its exception if it threw.
 */
namespace Elmedex.ConEx.Services.Helpers
{
    using System;
    using System.Threading.Tasks;
    using Xamarin.Forms;

    public class FormsThreadHelper : IThreadHelper
    {
        public Task BeginInvokeOnMainThread(Action action)
        {
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    action();
                    done.TrySetResult(true);
                }
                catch (Exception ex)
                {
                    done.TrySetException(ex);
                }
            });
            return done.Task;
        }
    }
}
