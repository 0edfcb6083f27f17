/*
 * Contract for a cancellable asynchronous command with Started, Completed and Cancelled events, an
 * IsExecuting flag and Allow<T> filters per exception type. Its can-execute state is refreshed
 * through ChangeCanExecute.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Elmedex.ConEx.Services.Commands
{
    public interface IAsyncCommand : ICommand, INotifyPropertyChanged
    {
        event EventHandler Started;
        event EventHandler Completed;

        void ChangeCanExecute();
        void Execute(object parameter, CancellationToken cancellationToken);
        Task ExecuteAsync(object parameter);
        Task ExecuteAsync(object parameter, CancellationToken cancellationToken);
        void Allow<T>(Func<T, bool> handler) where T : Exception;
        void Cancel();
        bool IsExecuting { get; }
        event EventHandler Cancelled;
    }
}
