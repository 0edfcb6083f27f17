/*
 * Registers the durables and parties services per resolve. DurablesApiGatewayService is registered
 * under its own class only, so consumers must request it by that concrete type.
 */
using Elmedex.ConEx.Services.Durables;
using Autofac;

namespace Elmedex.Atmo.Bootstrapping.Modules
{
    public class DurablesModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);

            builder.RegisterType<DurablesApiGatewayService>();

            builder.RegisterType<DurablesService>().As<IDurablesService>();
            builder.RegisterType<PartiesService>().As<IPartiesService>();
        }
    }
}
