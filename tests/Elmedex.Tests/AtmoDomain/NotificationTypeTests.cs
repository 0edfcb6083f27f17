/*
 * Checks how notification category strings map to the Sky and Mini notification enums through
 * Json.NET. Each category is wrapped in quotes and read as an enum value. A category only the Mini
 * enum knows fails for Sky, and one category can name a value in both enums.
 */
using Elmedex.Atmo.Domain.Notifications;
using Newtonsoft.Json;
using Xunit;

namespace Elmedex.Tests.AtmoDomain
{
    public class NotificationTypeTests
    {
        // The app reads a notification's category the way App.HandleOpenNotification does.
        private static T Parse<T>(string category) => JsonConvert.DeserializeObject<T>($"\"{category}\"");

        [Theory]
        [InlineData("metrics_summary_available", SkyNotificationType.MonthlySummary)]
        [InlineData("filter_expiry_hepa_30", SkyNotificationType.HepaFilterExpiryWarning)]
        [InlineData("PurchaseFilter", SkyNotificationType.PurchaseFilter)]
        public void Sky_categories_parse_to_their_type(string category, SkyNotificationType expected)
        {
            Assert.Equal(expected, Parse<SkyNotificationType>(category));
        }

        [Fact]
        public void Mini_only_category_falls_through_to_mini()
        {
            // A string that matches none of the enum's names makes Json.NET throw, which is the
            // Sky failure this test expects.
            Assert.ThrowsAny<JsonException>(() => Parse<SkyNotificationType>("filter_expired_combination"));
            Assert.Equal(MiniNotificationType.MiniFilterExpired, Parse<MiniNotificationType>("filter_expired_combination"));
            Assert.Equal(MiniNotificationType.MonthlySummary, Parse<MiniNotificationType>("metrics_summary_available"));
        }

        [Fact]
        public void Subscription_topic_is_the_wire_name()
        {
            // The type managers subscribe with the serialized name stripped of quotes.
            Assert.Equal("\"filter_expired_hepa\"", JsonConvert.SerializeObject(SkyNotificationType.HepaFilterExpired));
        }
    }
}
