/*
 * Base for view models that load data through one Refresh command and show its state as IsLoading,
 * IsAvailable and LastRefreshed. Subclasses supply Load and OnRefreshException. On success the
 * command sets the flags around Load and stamps the time. An exception routed through Allow goes
 * to Handle_Refresh, which marks the data unavailable. Both paths end in OnLoaded.
 */
using System;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Logging;
using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.Atmo.ViewModels.OutdoorAirQuality
{
    public abstract class RefreshableViewModel : BaseViewModel
    {
        /// <summary>
        /// Starts true, so a view shows loading before the first refresh has run.
        /// </summary>
        private bool _isLoading = true;
        private bool _isAvailable;
        /// <summary>
        /// Starts at construction time, before any load has finished.
        /// </summary>
        private DateTime _lastRefreshed = DateTime.UtcNow;

        protected abstract Task Load(object parameter, CancellationToken cancellationToken);
        protected abstract bool OnRefreshException(Exception exception);

        public bool IsAvailable
        {
            get { return _isAvailable; }
            set => SetProperty(ref _isAvailable, value);
        }

        public bool IsLoading
        {
            get { return _isLoading; }
            set => SetProperty(ref _isLoading, value);
        }

        public DateTime LastRefreshed
        {
            get { return _lastRefreshed; }
            set => SetProperty(ref _lastRefreshed, value);
        }

        public IAsyncCommand Refresh { get; protected set; }

        protected RefreshableViewModel(IAsyncCommandFactory createCommand)
        {
            Refresh = createCommand.Invoke(Perform_Refresh);
            // Exceptions from Perform_Refresh go to Handle_Refresh, and the subclass's
            // OnRefreshException result is handed back to the command.
            Refresh.Allow<Exception>(Handle_Refresh);
        }

        private async Task Perform_Refresh(object parameter, CancellationToken cancellationToken)
        {
            IsLoading = true;
            await Load(parameter, cancellationToken);
            // If Load throws, these lines are skipped; Handle_Refresh resets the flags instead and
            // leaves LastRefreshed unchanged.
            IsLoading = false;
            IsAvailable = true;

            LastRefreshed = DateTime.UtcNow;
            OnLoaded();
        }

        private bool Handle_Refresh(Exception exception)
        {
            IsAvailable = false;
            IsLoading = false;
            OnLoaded();

            return OnRefreshException(exception);
        }

        protected virtual void OnLoaded() { }
    }
}
