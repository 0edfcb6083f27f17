/*
 * Runs the Cognito sync service with two instances signed in under the same identity, acting as
 * two phones of one user. Records put or removed on one must show up on the other after a sync.
 * Both instances share the sync manager's store folder, which the static constructor sets once and
 * Dispose deletes after each test. The conflict test puts the same key on both, about 20 ms apart,
 * and expects the later value to win whichever phone syncs first.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Amazon.CognitoSync.SyncManager;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Services.Client.AWS.Auth;
using Elmedex.ConEx.Services.Client.AWS.Configuration;
using Elmedex.ConEx.Services.Client.AWS.Synchronization;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Synchronization.Configuration;
using Xunit;

namespace Elmedex.Tests.Clients
{
    public class AwsSyncServiceTests : IDisposable
    {
        private const string Favorites = "Atmo:FavoriteLocations";

        private class TestCognitoConfig : CognitoConfig
        {
            public override string RegionName => "us-east-1";
            public override string CredentialsProvider => "login.test";
            public override string IdentityPoolId => "us-east-1:pool";
        }

        private class TestSyncConfig : SyncConfig
        {
            public override string[] DatasetNames => new[] { Favorites };
        }

        /// <summary>
        /// Static, so the folder is set before any sync manager in this class is created.
        /// </summary>
        static AwsSyncServiceTests()
        {
            CognitoSyncManager.StoreFolder = Path.Combine(Path.GetTempPath(), "elmedex-sync-tests");
        }

        /// <summary>
        /// xUnit calls Dispose after each test, which clears the local store so the next test
        /// starts empty.
        /// </summary>
        public void Dispose()
        {
            if (Directory.Exists(CognitoSyncManager.StoreFolder))
                Directory.Delete(CognitoSyncManager.StoreFolder, true);
        }

        // One signed-in user's sync service, as on one phone.
        private static async Task<AwsSyncService> SignedIn(string identityId)
        {
            var context = new BaseContext();
            context.OpenIdCredentials.IdentityId = identityId;
            context.OpenIdCredentials.Token = "id-token";
            // FakeAuthService gets a null answer, so no HTTP reply is available through it.
            var credentials = new CognitoCredentials(new FakeAuthService(null), null, new FakeTokenService(), context, new TestCognitoConfig());
            var service = new AwsSyncService(credentials, new TestCognitoConfig(), new TestSyncConfig());
            // Init has to finish before any put, get or sync.
            await service.Init(true);
            return service;
        }

        [Fact]
        public async Task What_one_phone_puts_and_removes_reaches_another_phone_of_the_same_user()
        {
            // A new random identity per test keeps its records apart from those of other tests and
            // runs.
            var user = "us-east-1:" + Guid.NewGuid();
            var phone = await SignedIn(user);
            var otherPhone = await SignedIn(user);

            await phone.PutAndSync(Favorites, "52.1,4.3", "Home");
            Assert.Equal("Home", await otherPhone.SyncAndGet(Favorites, "52.1,4.3"));

            await phone.RemoveAndSync(Favorites, "52.1,4.3");
            await otherPhone.Sync(Favorites);
            // After the other phone syncs, the removed key is gone from TryGet and from the full
            // record list.
            Assert.False(otherPhone.TryGet(Favorites, "52.1,4.3", out _));
            Assert.Empty(otherPhone.GetAllRecords(Favorites));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task A_conflict_keeps_the_later_change(bool laterChangeSyncsFirst)
        {
            var user = "us-east-1:" + Guid.NewGuid();
            var earlier = await SignedIn(user);
            var later = await SignedIn(user);

            earlier.Put(Favorites, "key", "earlier");
            // The delay gives the later put a later timestamp, and that timestamp decides the
            // conflict.
            await Task.Delay(20);
            later.Put(Favorites, "key", "later");

            // Both sync orders run, so the test can show that later-wins does not depend on who
            // syncs first.
            if (laterChangeSyncsFirst)
            {
                await later.SyncAll();
                await earlier.SyncAll();
            }
            else
            {
                await earlier.SyncAll();
                await later.SyncAll();
            }

            Assert.Equal("later", await earlier.SyncAndGet(Favorites, "key"));
            Assert.Equal("later", await later.SyncAndGet(Favorites, "key"));
        }
    }
}
