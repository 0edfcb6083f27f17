/*
 * Abstract Autofac module base with an empty protected constructor and no registrations of its
 * own, for subclasses to extend.
 */
using Autofac;
using Xamarin.Essentials;

namespace Elmedex.Atmo.Bootstrapping.Modules.Abstract
{
    public abstract class PlatformModule : Module
    {
        protected PlatformModule()
        {
        }
    }
}
