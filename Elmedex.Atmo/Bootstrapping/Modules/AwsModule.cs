/*
 * Registers the AWS-backed client services with Autofac: the API gateway, MQTT client management
 * and synchronization, plus two concrete helper types.
 */
using Elmedex.ConEx.Services.ApiGateway;
using Elmedex.ConEx.Services.Client.AWS.ApiGateway;
using Elmedex.ConEx.Services.Client.AWS.Auth;
using Elmedex.ConEx.Services.Client.AWS.Networking;
using Elmedex.ConEx.Services.Client.AWS.Synchronization;
using Elmedex.ConEx.Services.Client.AWS.Networking.Mqtt;
using Elmedex.ConEx.Services.Client.Networking;
using Elmedex.ConEx.Services.Networking.Mqtt;
using Elmedex.ConEx.Services.Synchronization;
using Autofac;

namespace Elmedex.Atmo.Bootstrapping.Modules
{
    public class AwsModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);

            builder.RegisterType<AwsApiGatewayService>()
                .As<IApiGatewayService>();

            // The MQTT manager and the sync service are singletons, one per container.
            builder.RegisterType<AwsMqttClientServiceManager>()
                .As<IMqttClientServiceManager>()
                .SingleInstance();

            // AwsHttpClient and CognitoCredentials have no As clause, so they resolve only by
            // their own class, with a new instance per resolve.
            builder.RegisterType<AwsHttpClient>();

            builder.RegisterType<CognitoCredentials>();

            builder.RegisterType<AwsSyncService>().As<ISyncService>().SingleInstance();
        }
    }
}
