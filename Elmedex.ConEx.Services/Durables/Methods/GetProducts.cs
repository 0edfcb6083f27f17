/*
 * Gives the relative gateway path for the product list and types its JSON array reply as
 * List<Product>.
 */
using System.Collections.Generic;
using Elmedex.ConEx.Domain.Models.Durables;

namespace Elmedex.ConEx.Services.Durables.Methods
{
    public static class GetProducts
    {
        public static string BuildUrl()
        {
            return $"durables";
        }

        public class Response : List<Product>
        {
        }
    }
}
