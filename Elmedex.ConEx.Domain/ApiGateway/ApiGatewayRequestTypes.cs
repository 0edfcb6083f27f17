/*
 * HTTP verbs a gateway request may use; only POST and GET exist.
 */
namespace Elmedex.ConEx.Domain.ApiGateway
{
    public enum ApiGatewayRequestTypes
    {
        POST,
        GET
    }
}
