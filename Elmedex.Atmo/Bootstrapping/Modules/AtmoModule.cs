/*
 * Registers the app's own services with Autofac, mapping each concrete class to the interface or
 * type other code asks for. Load adds a few core services directly and then calls four helpers
 * that add storage, gateway, Bluetooth and security services. Registrations marked SingleInstance
 * share one object for the container's lifetime. All others build a fresh object on every resolve.
 */
using Elmedex.ConEx.Services.Persistence;
using Autofac;
using System.Collections.Generic;
using System.Reflection;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.AirQuality;
using Elmedex.Atmo.Services.Content;
using Elmedex.Atmo.Services.Notifications;
using Elmedex.Atmo.Services.Networking.BLE;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.Atmo.Services.Persistence.Migrations;
using Elmedex.Atmo.Services.Scheduling;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.Services.Things.Models;
using Elmedex.Atmo.Services.Synchronization;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Domain.Notifications;
using Elmedex.Atmo.Services;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Auth;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.ContentStack;
using Elmedex.ConEx.Services.Encryption;
using Elmedex.ConEx.Services.Notifications;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.ConEx.Services.Networking.BLE.Security;
using Elmedex.ConEx.Services.Networking.BLE.Security.KeyExchanges;
using Elmedex.ConEx.Services.Client.Networking.BLE;
using Elmedex.ConEx.Services.Networking.BLE.Serialization;
using Elmedex.ConEx.Services.Synchronization;
using Elmedex.ConEx.Services.Synchronization.Configuration;
using Elmedex.ConEx.Services.Things;


namespace Elmedex.Atmo.Bootstrapping.Modules
{
    public class AtmoModule : Autofac.Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);

            // The session is a container-wide singleton, so every consumer of ISession shares one
            // instance. dbName is matched to the constructor parameter by name. The assemblies
            // list is matched by its type, IEnumerable<Assembly>, and holds only the assembly that
            // contains the migration class named here.
            builder.RegisterType<SQLiteSession>()
                   .As<ISession>()
                   .WithParameter("dbName", "Atmosphere")
                   .WithParameter(new TypedParameter(typeof(IEnumerable<Assembly>), new[] { typeof(Migration_201605111020_CreateLogEntryTable).GetTypeInfo().Assembly }))
                   .SingleInstance();

            // SecureStorage gets the same "Atmosphere" value as the database name, through its
            // constructor parameter named id.
            builder.RegisterType<SecureStorage>().As<ISecureStorage>().WithParameter("id", "Atmosphere").SingleInstance();

            // The cloud unit types have no lifetime set, so two resolves of the same interface
            // yield two distinct unit objects.
            builder.RegisterType<CloudDiscoveredAtmoUnit>().As<ICloudDiscoveredAtmoUnit>();

            builder.RegisterType<CloudConnectedSkyUnit>().As<ICloudConnectedSkyUnit>();

            builder.RegisterType<CloudConnectedMiniUnit>().As<ICloudConnectedMiniUnit>();

            builder.RegisterType<SurveyLogicService>().As<ISurveyLogicService>();

            builder.RegisterType<SavedLocationInfoService>().As<ISavedLocationInfoService>();

            // Consumers that ask for SyncConfig receive AtmoSyncConfig.
            builder.RegisterType<AtmoSyncConfig>().As<SyncConfig>();

            // Sky and Mini units each get their own notification type manager and subscription
            // storage, told apart only by the generic argument. The managers are built per
            // resolve, while each storage service is a single shared instance.
            builder.RegisterType<SkyNotificationTypeManager>().As<IThingNotificationTypeManager<SkyNotificationType>>();

            builder.RegisterType<SkyUnitNotificationTypeSubscriptionStorageService>()
                .As<IThingNotificationTypeSubscriptionStorageService<SkyNotificationType>>()
                .SingleInstance();

            builder.RegisterType<MiniNotificationTypeManager>().As<IThingNotificationTypeManager<MiniNotificationType>>();

            builder.RegisterType<MiniUnitNotificationTypeSubscriptionStorageService>()
                .As<IThingNotificationTypeSubscriptionStorageService<MiniNotificationType>>()
                .SingleInstance();

            builder.RegisterType<ProductAvailabilityService>().As<IProductAvailabilityService>().SingleInstance();

            // The helpers register no service that another helper or Load also registers, so their
            // relative order does not decide which implementation any service resolves to.
            LoadStorageServices(builder);
            LoadGatewayServices(builder);
            LoadBluetoothServices(builder);
            LoadSecurityServices(builder);
        }

        void LoadGatewayServices(ContainerBuilder builder)
        {
            // One registration exposes CloudAtmoUnitsService as both ICloudAtmoUnitsService and
            // ICloudThingsService. With no lifetime set, each resolve of either interface builds a
            // separate instance.
            builder.RegisterType<CloudAtmoUnitsService>()
                .As<ICloudAtmoUnitsService>()
                .As<ICloudThingsService>();

            builder.RegisterType<AtmoUnitShadowService>()
                .As<IAtmoUnitShadowService>();

            builder.RegisterType<CloudAtmoUnitsService>()
                .As<ICloudAtmoUnitsService>();

            // All consumers share one shadow service manager, while each resolve of
            // IAtmoUnitShadowService gets a new shadow service.
            builder.RegisterType<AtmoUnitShadowServiceManager>()
                .As<IAtmoUnitShadowServiceManager>()
                .SingleInstance();

            // Air quality, outdoor air quality and scheduling are singletons, so any state they
            // keep is seen by every consumer.
            builder.RegisterType<AirQualityService>()
                .As<IAirQualityService>()
                .SingleInstance();

            builder.RegisterType<OutdoorAirQualityService>()
                .As<IOutdoorAirQualityService>()
                .SingleInstance();

            builder.RegisterType<SchedulingService>()
                .As<ISchedulingService>()
                .SingleInstance();
        }

        void LoadBluetoothServices(ContainerBuilder builder)
        {
            builder.RegisterType<BluetoothAtmoUnitsService>().As<IBluetoothAtmoUnitsService>();

            builder.RegisterType<BleCommandAndControlService>().As<IBleCommandAndControlService>();

            builder.RegisterType<BleStateService>().As<IBleStateService>();

            builder.RegisterType<BleConnectedSkyUnit>().As<IBleConnectedSkyUnit>();

            builder.RegisterType<BleConnectedMiniUnit>().As<IBleConnectedMiniUnit>();

            builder.RegisterType<BleFirmwareUpdateService>().As<IBleFirmwareUpdateService>();

            // ConExModule also maps IBleSerializationFactory, to BleSerializationFactory. When
            // both modules load into one builder, Autofac resolves the registration added last, so
            // module order decides which factory is used.
            builder.RegisterType<AtmoBleSerializationFactory>().As<IBleSerializationFactory>();
        }

        void LoadStorageServices(ContainerBuilder builder)
        {
            builder.RegisterType<StoredAtmoUnitsService>().As<IStoredAtmoUnitsService>().SingleInstance();

            builder.RegisterType<DismissibleAlertStorageService>().As<IDismissibleAlertStorageService>();

            builder.RegisterType<UserPreferenceService>().As<IUserPreferenceService>().SingleInstance();
            builder.RegisterType<SupportedCultureService>().As<ISupportedCultureService>().SingleInstance();


            builder.RegisterType<ReplicatedContentService>().As<IReplicatedContentService>().SingleInstance();

            builder.RegisterType<ValidAuthenticationLanguageCodeService>().As<IValidAuthenticationLanguageCodeService>().SingleInstance();

            builder.RegisterType<AgreementService>().As<IAgreementService>();
            builder.RegisterType<UserAgreementService>().As<IUserAgreementService>().SingleInstance();

            // These three have no lifetime, so each dependant gets its own instance.
            builder.RegisterType<EmbeddedResourceService>().As<IEmbeddedResourceService>();
            builder.RegisterType<RegistrationInfoService>().As<IRegistrationInfoService>();
            builder.RegisterType<FilterRegistrationInfoService>().As<IFilterRegistrationInfoService>();

            builder.RegisterType<ContentStackService>().As<IContentStackService>().SingleInstance();

            builder.RegisterType<AtmoContentUpdateService>().As<IContentUpdateService>().SingleInstance();
        }

        void LoadSecurityServices(ContainerBuilder builder)
        {
            // Each security service has its algorithm fixed by a named constructor argument: curve
            // secp256r1 for key generation, ECDSA over SHA-256 for signatures, SHA-256 hashing,
            // AES in CBC mode with zero-byte padding, and ECDH for both key exchanges. None of
            // them is a singleton.
            builder.RegisterType<ECKeyGenerationService>().As<IKeyGenerationService>().WithParameter("curve", "secp256r1");
            builder.RegisterType<ECDSASignatureService>().As<ISignatureService>().WithParameter("algorithm", "SHA256withECDSA");
            builder.RegisterType<HashingService>().As<IHashingService>().WithParameter("algorithm", "SHA256");
            builder.RegisterType<EncryptionService>().As<IEncryptionService>().WithParameter("algorithm", "AES/CBC/ZEROBYTEPADDING");
            builder.RegisterType<Elmedex.ConEx.Services.Networking.BLE.Security.KeyExchanges.AnonymousKeyExchange.Mobile>().As<IAnonymousKeyExchange>().WithParameter("algorithm", "ECDH");
            builder.RegisterType<Elmedex.ConEx.Services.Networking.BLE.Security.KeyExchanges.AuthenticatedKeyExchange.Mobile>().As<IAuthenticatedKeyExchange>().WithParameter("algorithm", "ECDH");
        }
    }
}
