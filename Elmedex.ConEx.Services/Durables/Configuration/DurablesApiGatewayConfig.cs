/*
 * Supplies the host name that the durables gateway client builds its request URLs from, with each
 * nested subclass fixing the host for one environment and the abstract base leaving Host for them
 * to provide.
 */
namespace Elmedex.ConEx.Services.Durables.Configuration
{
    public abstract class DurablesApiGatewayConfig : IDurablesApiGatewayConfig
    {
        public abstract string Host { get; }

        public class Test : DurablesApiGatewayConfig
        {
            public override string Host => "warrantyregistrationapi-dev.example";
        }

        public class QA : DurablesApiGatewayConfig
        {
            public override string Host => "warrantyregistrationapi-qa.example";
        }

        public class Prod : DurablesApiGatewayConfig
        {
            public override string Host => "prodreg.example";
        }
    }
}
