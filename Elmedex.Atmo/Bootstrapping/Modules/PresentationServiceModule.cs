/*
 * Registers two app-flow services as singletons, so the provisioning flow and the walkthrough each
 * keep one shared instance. IProvisioningFlowService is qualified with its Abstract namespace,
 * which this file does not import.
 */
using Elmedex.Atmo.Services;
using Autofac;

namespace Elmedex.Atmo.Bootstrapping.Modules
{
    public class PresentationServiceModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);
            builder.RegisterType<ProvisioningFlowService>()
                .As<Elmedex.Atmo.Services.Abstract.IProvisioningFlowService>()
                .SingleInstance();
            builder.RegisterType<AppWalkthroughService>().As<IAppWalkthroughService>().SingleInstance();
        }
    }
}
