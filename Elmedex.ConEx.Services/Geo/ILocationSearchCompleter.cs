/*
 * Declares an attachable, disposable location completer that holds a query string and an
 * observable collection of completions, and raises property changes so the UI can bind to it.
 */
namespace Elmedex.ConEx.Services.Geo
{
    using Elmedex.ConEx.Domain.Models;
    using Elmedex.ConEx.Domain.Models.Geo;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    public interface ILocationSearchCompleter : IAttachable, INotifyPropertyChanged, IDisposable
    {
        string Query { get; set; }
        ObservableCollection<LocationSearchCompletion> Results { get; }
    }
}
