/*
 * The app's sync service: Cognito Sync over the datasets the sync settings name, in the region of
 * the Cognito settings; when the service refuses the identity token, the token is refreshed.
 */
using System.Threading.Tasks;
using Elmedex.ConEx.Services.Client.AWS.Auth;
using Elmedex.ConEx.Services.Client.AWS.Configuration;
using Elmedex.ConEx.Services.Synchronization;
using Elmedex.ConEx.Services.Synchronization.Configuration;

namespace Elmedex.ConEx.Services.Client.AWS.Synchronization
{
    public class AwsSyncService : CognitoSyncService, ISyncService
    {
        private readonly CognitoCredentials _credentials;

        public AwsSyncService(CognitoCredentials credentials, CognitoConfig cognitoConfig, SyncConfig syncConfig)
            : base(credentials, cognitoConfig.RegionName, syncConfig.DatasetNames)
        {
            _credentials = credentials;
        }

        protected override async Task RefreshIdentityToken()
        {
            await _credentials.RefreshIdentityTokenAsync();
        }
    }
}
