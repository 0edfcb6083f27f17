/*
 * Names the relative gateway path for profile contact data and types its JSON reply as
 * ContactInfo.
 */
using Elmedex.ConEx.Domain.Models.Durables;

namespace Elmedex.ConEx.Services.Durables.Methods
{
    public static class GetPartyInfo
    {
        public static string BuildUrl()
        {
            return "profile";
        }

        public class Response : ContactInfo
        {
        }
    }
}
