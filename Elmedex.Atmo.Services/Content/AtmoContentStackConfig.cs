/*
 * Supplies this app's ContentStack settings: each configuration uses the "sky" routing modifier,
 * and the nested Dev and Prod variants differ only by environment name.
 */
using Elmedex.ConEx.Services.ContentStack;

namespace Elmedex.Atmo.Services.Content
{

    public abstract class AtmoContentStackConfig : ContentStackConfig
    {
        public override string RoutingModifier => "sky";

        public class Dev : AtmoContentStackConfig
        {
            public override string Environment => "dev1";
        }

        public class Prod : AtmoContentStackConfig
        {
            public override string Environment => "prod1";
        }
    }
}
