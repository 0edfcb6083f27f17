/*
 * Raises EventHandler, EventHandler<T> and PropertyChanged delegates one subscriber at a time, so
 * an exception in one handler neither stops later handlers nor reaches the code raising the event.
 * All three overloads follow the same steps: return quietly when there are no subscribers, walk
 * the invocation list in subscription order, and call each handler inside its own try/catch.
 */
using System;
using System.ComponentModel;

namespace Elmedex.ConEx.Domain.Extensions
{
    public static class EventHandlerExtensions
    {
        public static void SafeInvoke<T>(this EventHandler<T> target, object source, T args, Action<Exception> onError = null)
        {
            // A null delegate means no subscribers, so an event field can be passed without a null
            // check.
            if (target == null)
                return;

            // The delegate passed in is immutable, so subscribers added or removed while handlers
            // run do not change this pass.
            foreach (var invocation in target.GetInvocationList())
            {
                var invocationHandler = (EventHandler<T>)invocation;
                try
                {
                    invocationHandler(source, args);
                }
                catch (Exception ex)
                {
                    // Without onError the exception is discarded; if onError itself throws, that
                    // exception escapes and the remaining handlers are skipped.
                    if (onError != null)
                        onError(ex);
                }
            }
        }

        public static void SafeInvoke(this EventHandler target, object source, EventArgs args, Action<Exception> onError = null)
        {
            if (target == null)
                return;

            foreach (var invocation in target.GetInvocationList())
            {
                var invocationHandler = (EventHandler)invocation;
                try
                {
                    invocationHandler(source, args);
                }
                catch (Exception ex)
                {
                    if (onError != null)
                        onError(ex);
                }
            }
        }

        public static void SafeInvoke(this PropertyChangedEventHandler target, object source, PropertyChangedEventArgs args, Action<Exception> onError = null)
        {
            if (target == null)
                return;

            foreach (var invocation in target.GetInvocationList())
            {
                var invocationHandler = (PropertyChangedEventHandler)invocation;
                try
                {
                    invocationHandler(source, args);
                }
                catch (Exception ex)
                {
                    if (onError != null)
                        onError(ex);
                }
            }
        }
    }
}
