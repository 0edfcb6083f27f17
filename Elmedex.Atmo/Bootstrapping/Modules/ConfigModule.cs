/*
 * Binds each configuration type to a concrete settings class, mostly a nested Prod variant, so
 * resolving a config yields that variant. All configs are built per resolve; only the context is a
 * singleton.
 */
using Elmedex.Atmo.Services.Auth;
using Elmedex.Atmo.Services.Content;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Services.ApiGateway.Configuration;
using Elmedex.ConEx.Services.Auth.Configuration;
using Elmedex.ConEx.Services.Client.AWS.Configuration;
using Elmedex.ConEx.Services.ContentStack;
using Elmedex.ConEx.Services.Durables.Configuration;
using Autofac;
using Elmedex.Atmo.Domain;

namespace Elmedex.Atmo.Bootstrapping.Modules
{
    public class ConfigModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);

            builder.RegisterType<ConexApiGatewayConfig.Prod>().As<ApiGatewayConfig>();
            builder.RegisterType<AtmoAuthConfig.Prod>().As<AuthConfig>();
            builder.RegisterType<DurablesApiGatewayConfig.Prod>().As<IDurablesApiGatewayConfig>();
            builder.RegisterType<AtmoCognitoConfig.Prod>().As<CognitoConfig>();
            builder.RegisterType<AtmoLoginCenterConfig.Prod>().As<LoginCenterConfig>();
            // The WeChat and Mapbox configs have no nested variant, so the class itself is
            // registered.
            builder.RegisterType<AtmoWeChatConfig>().As<WeChatConfig>();
            builder.RegisterType<AtmoMapboxConfig>().As<MapboxConfig>();
            builder.RegisterType<AtmoContentStackConfig.Prod>().As<ContentStackConfig>();

            // One registration exposes AtmoContext.Default as both BaseContext and AtmoContext.
            // With SingleInstance, both services return the very same object.
            builder.RegisterType<AtmoContext.Default>()
                   .As<BaseContext>()
                   .As<AtmoContext>()
                   .SingleInstance();
        }
    }
}
