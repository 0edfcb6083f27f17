/*
 * Abstract settings: the content environment name and an optional routing header value.
 */
namespace Elmedex.ConEx.Services.ContentStack
{
    public abstract class ContentStackConfig
    {
        public abstract string Environment { get; }

        public abstract string RoutingModifier { get; }
    }
}
