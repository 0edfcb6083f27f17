using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.ConEx.Services.Commands
{
    /// <summary>
    /// Represents an asynchronous command. Exceptions that escape
    /// task execution will be logged as well as surfaced to the user in alert form.
    /// 
    /// Unhandled exceptions will cancel remaining tasks.
    /// </summary>
    public class AsyncCommand: Attachable, IAsyncCommand
    {
        /// A value used to track execution state.
        protected bool executing = false;

        /// See <see cref="ILogger"/>
        protected readonly ILogger _logger;

        /// See <see cref="IAlertService"/>
        protected readonly IAlertService _alertService;

        protected readonly IReplicatedContentService _replicatedContentService;

        /// A <see cref="Dictionary<Type,IExceptionHandler>"/> registering handlers for
        /// exceptions .
        protected readonly Dictionary<Type, IExceptionHandler> _exceptionHandlers;

        /// The function to run.
        protected readonly Func<object, CancellationToken, Task> _execute = null;

        /// The evaluate run against potential changes in state which may affect
        /// executability.
        protected readonly Func<bool> _canExecute = null;

        /// A value used to coordinate cancellations across tasks <see cref="CancellationTokenSource"/>.
        protected CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        /// Configures a new instance of the <see cref="AsyncCommand"/> class.
        /// </summary>
        /// <param name="logger"><see cref="ILogger"</param>
        /// <param name="alertService"><see cref="IAlertService"</param>
        /// <param name="execute">See <see cref="Execute(object)"</param>
        /// <param name="canExecute">See <see cref="CanExecute(object)"</param>
        public AsyncCommand(
            ILogger logger,
            IAlertService alertService,
            Func<object, CancellationToken, Task> execute,
            IReplicatedContentService replicatedContentService,
            Func<bool> canExecute = null)
        {
            _logger = logger;
            _alertService = alertService;
            _execute = execute;
            _canExecute = canExecute;
            _replicatedContentService = replicatedContentService;
            _exceptionHandlers = new Dictionary<Type, IExceptionHandler>();
        }

        /// <summary>
        /// <see cref="ICommand.CanExecuteChanged"/>
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Raised when execution starts <see cref="IAsyncCommand.OnStart"/>.
        /// </summary>
        public event EventHandler Started;

        /// <summary>
        /// Raised when execution completes <see cref="IAsyncCommand.OnComplete"/>.
        /// </summary>
        public event EventHandler Completed;

        /// <summary>
        /// Raised when execution was cancelled <see cref="IAsyncCommand.OnCancelled"/>.
        /// </summary>
        public event EventHandler Cancelled;

        /// <summary>
        /// Represents the state of execution <see cref="IAsyncCommand.IsExecuting"/>.
        /// </summary>
        public bool IsExecuting { get { return executing; } }

        /// <summary>
        /// Cancels any remaining tasks <see cref="IAsyncCommand.Cancel"/>.
        /// </summary>
        public void Cancel()
        {
            try
            {
                _cancellationTokenSource.Cancel();
            }
            catch
            {
                // Fail silently
            }
            finally
            {
                _cancellationTokenSource = null;

                if (Cancelled != null)
                    Cancelled(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// <see cref="ICommand.CanExecute(object)"/>
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return !executing && (_canExecute == null || _canExecute());
        }

        /// <summary>
        /// A method to raise <see cref="ICommand.CanExecutChanged"/>.
        /// </summary>
        public void ChangeCanExecute()
        {
            try
            {
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// See <see cref="ICommand.Execute(object)"/> and <see cref="AsyncCommand.ExecuteAsync(object, CancellationToken)"/>.
        /// </summary>
        public async void Execute(object parameter)
        {
            await ExecuteAsync(parameter);
        }

        /// <summary>
        /// See <see cref="AsyncCommand.ExecuteAsync(object, CancellationToken)"/>.
        /// </summary>
        public async void Execute(object parameter, CancellationToken cancellationToken)
        {
            await ExecuteAsync(parameter, cancellationToken);
        }

        /// <summary>
        /// See <see cref="ICommand.Execute(object)"/>.
        /// </summary>
        public virtual async Task ExecuteAsync(object parameter)
        {
            OnStart();
            await AttemptExecuteAsync(parameter);
            OnComplete();
        }

        /// <summary>
        /// Asynchronously execute the command, cancelling operations if
        /// the supplied <see cref="CancellationToken"> is cancelled.
        /// </summary>
        /// <param name="parameter">The optional parameter.</param>
        /// <see cref="ICommand.Execute(object)"/>
        /// /// <param name="cancellationToken">The <see cref="CancellationToken">.</param>
        public virtual async Task ExecuteAsync(object parameter, CancellationToken cancellationToken)
        {
            OnStart();

            using (CancellationTokenSource cts = new CancellationTokenSource())
            using (cancellationToken.Register(() => 
            {
                // Cancel if the supplied cancellationToken is cancelled
                cts.Cancel();
            }))
            {
                await AttemptExecuteAsync(parameter, cts);
            }
            OnComplete();
        }

        /// <summary>
        /// Registers a handler for an exception of type <typeparamref name="T"/> (which must
        /// inherit <see cref="Exception"/>), overriding the one previously registered. If the exception
        /// escapes the task, the handler will be called and the resulting <see cref="bool"/>, determined
        /// by the return value of the `handler` Func will determine whether to proceed or cancel other
        /// potential operations.
        /// </summary>
        /// <param name="handler">A <see cref="Func<TResult>"/> that accepts an exception and returns
        /// <see cref="bool"/>.</param>
        public void Allow<T>(Func<T, bool> handler) where T : Exception
        {
            _exceptionHandlers[typeof(T)] = new ExceptionHandler<T>(handler);
        }

        /// <summary>
        /// Runs the command once, passing escaped exceptions to <see cref="Handle(Exception)"/>.
        /// </summary>
        /// <param name="parameter">The optional parameter.</param>
        /// <param name="cancellationTokenSource">The source used to cancel execution, or null for a new one.</param>
        /// <returns>Whether or not to proceed</returns>
        protected async Task<bool> AttemptExecuteAsync(object parameter, CancellationTokenSource cancellationTokenSource = null)
        {
            _cancellationTokenSource = cancellationTokenSource ?? new CancellationTokenSource();
            try
            {
                await _execute(parameter, _cancellationTokenSource.Token);
                return true;
            }
            catch (OperationCanceledException)
            {
                OnCancelled();
                return true;
            }
            catch (Exception ex)
            {
                var ae = ex as AggregateException;
                if (ae != null)
                {
                    var handled = true;
                    ae.Handle((e) =>
                    {
                        var success = Handle(e);
                        if (!success)
                        {
                            handled = false;
                        }

                        return true;
                    });
                    return handled;
                }
                else
                {
                    return Handle(ex);
                }

            }
        }

        protected virtual bool Handle(Exception ex)
        {
            var success = false;
            IExceptionHandler handler;
            if(_exceptionHandlers.TryGetValue(ex.GetType(), out handler))
            {
                _logger.Error(ex);
                success = handler.HandleException(ex);
            }
            else if(_exceptionHandlers.TryGetValue(typeof(Exception), out handler))
            {
                _logger.Error(ex);
                success = handler.HandleException(ex);
            }
            if(!success)
            {
                _logger.Fatal(ex);
                _cancellationTokenSource?.Cancel();
                _alertService.DisplayAlert(
                    _replicatedContentService.GetString("Alert_Unhandled_Exception_Title"),
                    _replicatedContentService.GetString("Alert_Unhandled_Exception"),
                    "OK");
            }

            return success;
        }

        /// <summary>
        /// Will raise execution change notifications and <see cref="AsyncCommand.Started"> in that order.
        /// </summary>
        protected void OnStart()
        {
            executing = true;
            OnPropertyChanged("IsExecuting");
            ChangeCanExecute();
            if (Started != null)
                Started(this, EventArgs.Empty);
        }

        /// <summary>
        /// Will raise execution change notifications and <see cref="AsyncCommand.Completed"> in that order.
        /// </summary>
        protected void OnComplete()
        {
            executing = false;
            OnPropertyChanged("IsExecuting");
            ChangeCanExecute();
            if (Completed != null)
                Completed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Will raise execution change notifications and <see cref="AsyncCommand.Cancelled"> in that order.
        /// </summary>
        protected void OnCancelled()
        {
            executing = false;
            OnPropertyChanged("IsExecuting");
            ChangeCanExecute();
            if (Cancelled != null)
                Cancelled(this, EventArgs.Empty);
        }

        public class ExceptionHandler<T> : IExceptionHandler where T : Exception
        {
            private readonly Func<T, bool> _action;

            public ExceptionHandler(Func<T, bool> action)
            {
                _action = action;
            }

            public bool HandleException(Exception ex)
            {
                return _action(ex as T);
            }
        }

        public interface IExceptionHandler
        {
            bool HandleException(Exception ex);
        }
    }
}
