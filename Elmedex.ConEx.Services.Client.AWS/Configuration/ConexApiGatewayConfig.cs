/*
 * Defines fixed Test, QA and Prod gateway configurations as nested subclasses that differ only in
 * the Host they return; every other setting comes from ApiGatewayConfig.
 */
using Elmedex.ConEx.Services.ApiGateway.Configuration;

namespace Elmedex.ConEx.Services.Client.AWS.Configuration
{
    public abstract class ConexApiGatewayConfig : ApiGatewayConfig
    {
        protected ConexApiGatewayConfig() : base() { }

        public class Test : ConexApiGatewayConfig
        {
            public override string Host => "conex-api-test.corp.example";

            public Test() : base() { }
        };

        public class QA : ConexApiGatewayConfig
        {
            public override string Host => "conex-api-qa.corp.example";
            
            public QA() : base() { }
        };

        public class Prod : ConexApiGatewayConfig
        {
            public override string Host => "conex-api.corp.example";
            
            public Prod() : base() { }
        };
    }
}
