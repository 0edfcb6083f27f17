/*
 * Lets the user name a newly provisioned unit, then saves it and moves the setup flow on. The view
 * calls TextChanged to drive a remaining-characters counter, and Continue is enabled only while
 * Name contains non-whitespace text. Perform_Continue writes the name onto the stored unit and,
 * when the unit has a cloud id, sends the name, location and coordinates to the cloud. It then
 * saves the unit locally and pushes either the registration page or the success page, depending on
 * registration state. Finally it clears the unit list's provisioning flag.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.ApiGateway;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.PageModels.Unit.Details;
using Xamarin.Forms;
using Elmedex.Atmo.Domain.Analytics.Pages;

namespace Elmedex.Atmo.PageModels.Provisioning
{
    public class CustomizationPageModel : SetupPageModel
    {
        public override string AnalyticsSection => PageSections.Pairing;
        public override string AnalyticsDetail => "todo";

        /// <summary>
        /// This limit is used only by the counter below; nothing in this class truncates or rejects
        /// longer names.
        /// </summary>
        public const int NAME_CHARACTER_LIMIT = 14;

        private string _name;
        private int _nameLengthLeft;
        private float _nameLengthLeftPercentage;
        private readonly ICloudAtmoUnitsService _cloudThingsService;
        private readonly IStoredAtmoUnitsService _storedAtmoUnitsService;
        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, SetupSuccessPageModel> _setupSuccessPageModelFactory;
        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, RegistrationProvisioningPageModel> _registrationProvisioningPageModelFactory;
        private RegistrationViewModel _registrationViewModel;
        private readonly IAtmoUnitListService _unitListService;

        public string Name
        {
            get => _name;
            set
            {
                // SetProperty returns true only on a real change, so Continue's can-execute rule
                // (non-whitespace Name) is re-evaluated only then.
                if (SetProperty(ref _name, value))
                {
                    Continue.ChangeCanExecute();
                }
            }
        }

        public int NameLengthLeft
        {
            get => _nameLengthLeft;
            set => SetProperty(ref _nameLengthLeft, value);
        }

        public float NameLengthLeftPercentage
        {
            get => _nameLengthLeftPercentage;
            set => SetProperty(ref _nameLengthLeftPercentage, value);
        }

        public IAsyncCommand Continue { get; private set; }

        public CustomizationPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            IProvisioningFlowService provisioningService,
            ISetupFlowService setupFlowService,
            IAtmoUnitViewModel atmoUnit,
            IAsyncCommandFactory commandFactory,
            ICloudAtmoUnitsService cloudAtmoUnitsService,
            IStoredAtmoUnitsService storedAtmoUnitsService,
            Func<ISetupFlowService, IAtmoUnitViewModel, SetupSuccessPageModel> setupSuccessPageModelFactory,
            Func<ISetupFlowService, IAtmoUnitViewModel, RegistrationProvisioningPageModel> registrationProvisioningPageModelFactory,
            RegistrationViewModel registrationViewModel,
            IAtmoUnitListService unitListService)
            : base(
                  navigator,
                  alertService,
                  analyticsService,
                  replicatedContentService,
                  provisioningService,
                  setupFlowService,
                  atmoUnit)
        {
            _cloudThingsService = cloudAtmoUnitsService;
            _storedAtmoUnitsService = storedAtmoUnitsService;
            _registrationViewModel = registrationViewModel;
            _setupSuccessPageModelFactory = setupSuccessPageModelFactory;
            _registrationProvisioningPageModelFactory = registrationProvisioningPageModelFactory;
            _unitListService = unitListService;

            Continue = commandFactory.Invoke(Perform_Continue, () => !string.IsNullOrWhiteSpace(Name));
        }

        public void TextChanged(object sender, TextChangedEventArgs args)
        {
            if (sender is Entry entry)
            {
                // Null text counts as zero length.
                var textLength = entry.Text?.Length ?? 0;
                NameLengthLeft = NAME_CHARACTER_LIMIT - textLength;
                // Example: "Kitchen" has 7 characters, giving NameLengthLeft 14 - 7 = 7 and a
                // percentage of 1 - 7/14 = 0.5; empty text gives 14 and 1.0.
                NameLengthLeftPercentage = 1 - (float)textLength / NAME_CHARACTER_LIMIT;
            }
        }

        /// <summary>
        /// Casts the stored unit to the concrete Thing type to set its name, so a stored unit of
        /// any other type throws InvalidCastException before anything is sent or saved.
        /// </summary>
        private async Task Perform_Continue(object parameter, CancellationToken cancellationToken)
        {
            ((Elmedex.ConEx.Domain.Models.Things.Thing)atmoUnit.StoredUnit).Name = Name;

            // Units without a cloud id skip the cloud update and are only saved locally.
            if (!string.IsNullOrEmpty(atmoUnit.StoredUnit.CloudId))
            {
                var cloudId = atmoUnit.StoredUnit.CloudId;
                // Geo is a nested dictionary that holds latitude and longitude alongside the
                // top-level name and location string.
                var metadata = new Dictionary<string, object>
                {
                    { Elmedex.ConEx.Domain.Metadata.CloudMetadataKey.Name, Name },
                    {
                        Elmedex.ConEx.Domain.Metadata.CloudMetadataKey.Location,
                        atmoUnit.StoredUnit.Location.ToString()
                    },
                    {
                        Elmedex.ConEx.Domain.Metadata.CloudMetadataKey.Geo, new Dictionary<string, object>
                        {
                            { Elmedex.ConEx.Domain.Metadata.CloudMetadataKey.Latitude, atmoUnit.StoredUnit.Latitude },
                            { Elmedex.ConEx.Domain.Metadata.CloudMetadataKey.Longitude, atmoUnit.StoredUnit.Longitude },
                        }
                    },
                };

                try
                {
                    await _cloudThingsService.UpdateMetadataAsync(cloudId, metadata);
                }
                catch (ApiGatewayException ex)
                {
                    // Forbidden or BadRequest clears CloudId on the unit, so the local save below
                    // stores it without a cloud link. Other status codes leave the id in place and
                    // the flow carries on. Exceptions other than ApiGatewayException are not
                    // caught and stop the method before the save.
                    if (ex.HttpStatusCode == HttpStatusCode.Forbidden || ex.HttpStatusCode == HttpStatusCode.BadRequest)
                    {
                        // This thing isn't valid in the cloud for us. CloudId is no longer valid and need to be deleted
                        atmoUnit.StoredUnit.CloudId = null;
                    }
                }
            }

            // Runs after the cloud attempt so that any CloudId cleared above is persisted.
            _storedAtmoUnitsService.SaveOrUpdate(atmoUnit.StoredUnit);

            // Only NotRegistered leads to the registration page; every other state goes straight
            // to the success page.
            if(_registrationViewModel.RegistrationState == RegistrationState.NotRegistered)
			{
				var registrationProvisioningPageModel = _registrationProvisioningPageModelFactory(_setupFlowService, atmoUnit);
				_setupFlowService.Push(registrationProvisioningPageModel);
			}
			else
			{
				var setupSuccessPageModel = _setupSuccessPageModelFactory(_setupFlowService, atmoUnit);
				_setupFlowService.Push(setupSuccessPageModel);
			}
            // Cleared only after the next page has been pushed.
            _unitListService.IsProvisioning = false;

        }
    }
}
