/*
 * Builds the relative gateway path for one product by serial number and types its reply as
 * ProductDetail.
 */
using Elmedex.ConEx.Domain.Models.Durables;

namespace Elmedex.ConEx.Services.Durables.Methods
{
    public static class GetProductDetail
    {
        public static string BuildUrl(string serialNumber)
        {
            return $"durables/{serialNumber}" ?? "";
        }

        public class Response : ProductDetail
        {
        }
    }
}
