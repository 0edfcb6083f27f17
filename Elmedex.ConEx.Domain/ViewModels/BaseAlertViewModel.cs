/*
 * Base for alert view models. Close raises CloseRequested, and Dispose clears change subscribers,
 * runs CloseCommand once and then detaches CloseRequested listeners.
 */
using System;
using System.Windows.Input;

namespace Elmedex.ConEx.Domain.ViewModels
{
    public abstract class BaseAlertViewModel : BaseViewModel, IAlertViewModel
    {
        public ICommand CloseCommand { get; set; }

        private string _analyticsPageSection;
        /// <summary>
        /// The analytics page section where the alert is being shown
        /// </summary>
        public string AnalyticsPageSection
        {
            get => _analyticsPageSection;
            set => SetProperty(ref _analyticsPageSection, value);
        }

        private string _analyticsPageDetail;
        /// <summary>
        /// The analytics page detail where the alert is being shown
        /// </summary>
        public string AnalyticsPageDetail
        {
            get => _analyticsPageDetail;
            set => SetProperty(ref _analyticsPageDetail, value);
        }

        public BaseAlertViewModel()
        {
        }

        public BaseAlertViewModel(string analyticsPageSection, string analyticsPageDetail, ICommand closeCommand = null)
        {
            // Writing the backing fields directly avoids raising PropertyChanged during
            // construction.
            _analyticsPageSection = analyticsPageSection;
            _analyticsPageDetail = analyticsPageDetail;

            CloseCommand = closeCommand;
        }

        #region IAlertViewModel Members

        public event EventHandler CloseRequested;

        public void Close()
        {
            // Close only raises the event; CloseCommand runs only on Dispose.
            CloseRequested?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        public override void Dispose()
        {
            // The base runs first, so PropertyChanged subscribers are already gone before the
            // command runs.
            base.Dispose();

            if (CloseCommand != null)
            {
                // The command runs with a null parameter and is then dropped, so a second Dispose
                // does not run it again.
                CloseCommand.Execute(null);
                CloseCommand = null;
            }

            CloseRequested = null;
        }
    }
}
