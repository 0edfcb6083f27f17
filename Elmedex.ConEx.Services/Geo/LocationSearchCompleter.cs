/*
 * Base of the platform location completers: setting Query starts the platform's search for it,
 * and the platform sets Results when its completions arrive. Both raise PropertyChanged, which
 * is how the UI learns of new results.
 */
namespace Elmedex.ConEx.Services.Geo
{
    using Elmedex.ConEx.Domain.Models.Geo;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public abstract class LocationSearchCompleter : ILocationSearchCompleter
    {
        string _query;
        ObservableCollection<LocationSearchCompletion> _results = new ObservableCollection<LocationSearchCompletion>();

        public event PropertyChangedEventHandler PropertyChanged;

        public string Query
        {
            get => _query;
            set
            {
                if (_query == value)
                    return;

                _query = value;
                OnPropertyChanged();
                PerformSearch(value);
            }
        }

        public ObservableCollection<LocationSearchCompletion> Results
        {
            get => _results;
            protected set
            {
                _results = value;
                OnPropertyChanged();
            }
        }

        protected abstract void PerformSearch(string query);

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void Dispose()
        {
        }
    }
}
