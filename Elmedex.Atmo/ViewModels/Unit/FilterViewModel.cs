/*
 * Wraps a Filter model for binding. It exposes the model's values as read-only pass-through
 * properties and re-raises its change notifications under the same names.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Domain.Models.Things.Filters;
using Elmedex.ConEx.Domain.ViewModels;

namespace Elmedex.Atmo.ViewModels.Unit
{
    public class FilterViewModel : BaseViewModel, ILifeLeftViewModel
    {
        #region Properties

        public string SerialNumber => _filter.SerialNumber;
        public FilterStatus Status => _filter.Status;
        public long RunTime => _filter.RunTime;
        public System.DateTime InstallTime => _filter.InstallTime;
        public long LifeLeft => _filter.LifeLeft;
        public FilterType FilterType => _filter.FilterType;

        #endregion

        #region Fields

        private readonly Filter _filter;

        #endregion

        #region Constructor

        public FilterViewModel(Filter filter)
        {
            _filter = filter;
            // The subscription lets the filter keep this wrapper reachable for as long as the
            // filter lives.
            _filter.PropertyChanged += Filter_PropertyChanged;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The case labels are this wrapper's own property names, so forwarding works only while
        /// the model raises changes under identical names. FilterType changes are not forwarded.
        /// </summary>
        private void Filter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(SerialNumber):
                    OnPropertyChanged(nameof(SerialNumber));
                    break;
                case nameof(Status):
                    OnPropertyChanged(nameof(Status));
                    break;
                case nameof(RunTime):
                    OnPropertyChanged(nameof(RunTime));
                    break;
                case nameof(InstallTime):
                    OnPropertyChanged(nameof(InstallTime));
                    break;
                case nameof(LifeLeft):
                    OnPropertyChanged(nameof(LifeLeft));
                    break;
            }
        }

        #endregion
    }
}
