/*
 * Covers the unit list in mock mode and a push message handled with no Forms app. The first test
 * waits for the eight mock purifiers, opens and closes the sky's dashboard, renames another
 * connected unit from edit mode, and opens the sky's filters from a filter warning notification
 * before signing out. The second passes a filter warning straight to the messaging service while
 * Application.Current is null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Elmedex.Atmo.Droid.Notifications;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.PageModels.Unit;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.PageModels.Unit.Filters;
using Elmedex.Atmo.Domain.Enums;
using Firebase.Messaging;
using Xunit;

namespace Elmedex.Tests.Jobs
{
    [Collection("Phone")]
    public class UnitListTests
    {
        const string Sky = "17181A05073245BAD";

        [Fact]
        public async Task In_mock_mode_the_list_shows_the_mock_purifiers_opens_a_dashboard_renames_a_unit_and_a_filter_warning_opens_its_filters()
        {
            await Phone.StartAsync(mockMode: true);
            await Phone.SignInAsync();
            var list = await Phone.Until<UnitListPageModel>();
            await Phone.PullToRefreshAsync(list);
            // Eight units must be listed, and at least five of them connected.
            await Phone.Until(() => list.Units.Count == 8 && list.Units.Count(u => u.ConnectionState == ConnectionState.Connected) >= 5, "the mock purifiers listed");

            await Phone.TapCardAsync<SkyDashboardPageModel>(list, Sky);
            await Phone.Run(() => Phone.Navigator.PopAsync());

            // In edit mode a tap opens the unit's name and location.
            var renamed = list.Units.First(u => u.SerialNumber != Sky && u.ConnectionState == ConnectionState.Connected);
            Phone.Tap(Phone.Bound(list, list.ToggleIsEditing));
            var edit = await Phone.TapCardAsync<EditNameLocationPageModel>(list, renamed.SerialNumber);
            // Opening a card's edit page also ends edit mode.
            Assert.False(list.IsEditing);
            edit.Name = "Nursery";
            await Phone.Run(() => edit.Save.ExecuteAsync(null));
            await Phone.Until<UnitListPageModel>();
            // The new name shows on the very unit object the list holds.
            Assert.Equal("Nursery", renamed.Name);

            // A filter warning notification, opened: the unit's filters show.
            Phone.OpenNotification("FilterWarning", Sky);
            await Phone.Until<SkyFiltersPageModel>(30);
            await Phone.SignOutAsync();
        }

        [Fact]
        public void A_filter_warning_received_while_android_runs_only_the_messaging_service_is_taken()
        {
            // Android started the process for the service alone: no Forms app was made.
            var app = Xamarin.Forms.Application.Current;
            // Cleared for the call and restored in finally, so later tests on the phone still find
            // the app even if the service throws.
            Xamarin.Forms.Application.Current = null;
            try
            {
                // The test passes when this call returns without throwing.
                new AtmoFirebaseMessagingService().OnMessageReceived(new RemoteMessage(new Dictionary<string, string> { ["category"] = "FilterWarning", ["thingId"] = Sky }, null));
            }
            finally
            {
                Xamarin.Forms.Application.Current = app;
            }
        }
    }
}
