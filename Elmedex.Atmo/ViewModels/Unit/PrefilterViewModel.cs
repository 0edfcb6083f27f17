/*
 * Exposes a prefilter's status, remaining life and reset time to the UI by reading straight
 * through to the model, and relays the model's change notifications so bindings refresh.
 */
using System;
using System.ComponentModel;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things.Filters;
using Elmedex.ConEx.Domain.ViewModels;

namespace Elmedex.Atmo.ViewModels.Unit
{
    public class PrefilterViewModel : BaseViewModel, ILifeLeftViewModel
    {
        #region Properties

        public PrefilterStatus Status => _prefilter.Status;
        public long LifeLeft => _prefilter.LifeLeft;
        public DateTime? ResetDate => _prefilter.ResetTime;

        #endregion

        #region Fields

        private readonly Prefilter _prefilter;

        #endregion

        #region Constructor

        public PrefilterViewModel(Prefilter prefilter)
        {
            _prefilter = prefilter;
            // The prefilter must not be null, because subscribing to its event throws otherwise.
            _prefilter.PropertyChanged += Prefilter_PropertyChanged;
        }

        #endregion

        #region Event Handlers

        private void Prefilter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these three names are relayed, and they are forwarded unchanged; any other
            // prefilter change raises nothing here.
            switch (e.PropertyName)
            {
                case nameof(Prefilter.Status):
                case nameof(Prefilter.LifeLeft):
                case nameof(Prefilter.ResetTime):
                    OnPropertyChanged(e.PropertyName);
                    break;
            }
        }

        #endregion
    }
}
