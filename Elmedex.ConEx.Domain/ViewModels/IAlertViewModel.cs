/*
 * Closable view model exposing Close and a CloseRequested event, and naming its analytics page
 * section and detail.
 */
using System;

namespace Elmedex.ConEx.Domain.ViewModels
{
    public interface IAlertViewModel : IViewModel
    {
        event EventHandler CloseRequested;
        void Close();

        string AnalyticsPageSection { get; }

        string AnalyticsPageDetail { get; }

    }
}
