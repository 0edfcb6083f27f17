/*
 * Selects the API gateway host per environment: each nested subclass of the abstract gateway
 * config overrides only Host with a fixed value, so picking an environment means instantiating
 * Test, QA or Prod.
 */
using Elmedex.ConEx.Services.ApiGateway.Configuration;

namespace Elmedex.ConEx.Services.Configuration
{
    public abstract class AmChefApiGatewayConfig : ApiGatewayConfig
    {
        public class Test : AmChefApiGatewayConfig
        {
            public override string Host { get { return "gateway-test.example"; } }
        }

        public class QA : AmChefApiGatewayConfig
        {
            public override string Host { get { return "gateway-qa.example"; } }
        }

        public class Prod : AmChefApiGatewayConfig
        {
            public override string Host { get { return "gateway.example"; } }
        }
    }
}
