/*
 * View model for a Sky unit, which can be reached over a cloud or a BLE connection through the
 * generic base class. Whenever the base subscribes to either kind of connection, the prefilter,
 * HEPA and carbon filter view models are rebuilt from that connection through the injected
 * factories, replacing any earlier ones. It also keeps the unit list page model it was created
 * with.
 */
using System;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Domain.Models.Things.Filters;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.Services.Things;

namespace Elmedex.Atmo.ViewModels.Unit
{
    public class SkyUnitViewModel : AtmoUnitViewModel<IConnectedSkyUnit, ICloudConnectedSkyUnit, IBleConnectedSkyUnit>
                                    , ISkyUnitViewModel
    {
        private PrefilterViewModel _prefilter;
        private FilterViewModel _hepaFilter;
        private FilterViewModel _carbonFilter;
        private readonly Func<Prefilter, PrefilterViewModel> _createPrefilterViewModel;
        private readonly Func<Filter, FilterViewModel> _createFilterViewModel;

        /// <summary>
        /// A public field rather than a property, so assigning it raises no change notification.
        /// </summary>
        public BaseUnitListPageModel UnitListPageModel;

        public PrefilterViewModel Prefilter
        {
            get => _prefilter;
            set => SetProperty(ref _prefilter, value);
        }

        public FilterViewModel HepaFilter
        {
            get => _hepaFilter;
            set => SetProperty(ref _hepaFilter, value);
        }

        public FilterViewModel CarbonFilter
        {
            get => _carbonFilter;
            set => SetProperty(ref _carbonFilter, value);
        }

        public override string ThingType => "sky";

        public SkyUnitViewModel(IStoredAtmoUnitsService storedUnitsService, 
            AtmoUnit storedUnit,
            Func<Prefilter, PrefilterViewModel> createPrefilterViewModel,
            Func<Filter, FilterViewModel> createFilterViewModel,
            BaseUnitListPageModel unitListPageModel)
            : base(storedUnitsService, storedUnit)
        {
            _createPrefilterViewModel = createPrefilterViewModel;
            _createFilterViewModel = createFilterViewModel;
            UnitListPageModel = unitListPageModel;
        }

        protected override void Subscribe(IBleConnectedSkyUnit connected)
        {
            // The base subscription runs first, then the filter view models are built from the
            // same connection.
            base.Subscribe(connected);

            CreateFilterViewModels(connected);
        }

        protected override void Subscribe(ICloudConnectedSkyUnit connected)
        {
            base.Subscribe(connected);

            CreateFilterViewModels(connected);
        }

        public override Domain.Enums.AtmoUnitType UnitType => Domain.Enums.AtmoUnitType.Sky;

        private void CreateFilterViewModels(IConnectedSkyUnit connected)
        {
            // A null connection keeps the current filter view models unchanged.
            if (connected == null)
                return;

            Prefilter = _createPrefilterViewModel(connected.Prefilter);
            // HepaFilter and CarbonFilter share the Filter factory; only the prefilter has its own
            // factory.
            HepaFilter = _createFilterViewModel(connected.HepaFilter);
            CarbonFilter = _createFilterViewModel(connected.CarbonFilter);
        }
    }
}
