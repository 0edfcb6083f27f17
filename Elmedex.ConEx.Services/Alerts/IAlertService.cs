/*
 * Contract for showing alerts, either as plain title, message and cancel dialogs or from alert
 * view models with optional extra analytics data, and for closing them.
 */
using Elmedex.ConEx.Domain.ViewModels;
using System.Collections.Generic;

namespace Elmedex.ConEx.Services.Alerts
{
    public interface IAlertService
    {
        void DisplayAlert(string title, string message, string cancel);
        void DisplayAlert<T>(T alertViewModel, Dictionary<string, object> info = null) where T : class, IAlertViewModel;
        void CloseAlert<T>(T alertViewModel) where T : class, IAlertViewModel;
    }
}
