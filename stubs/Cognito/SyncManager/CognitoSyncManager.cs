// Stands in for Amazon.CognitoSync.SyncManager.CognitoSyncManager (Cognito Sync manager): opens the
// user's datasets. There is no sync service here: the synchronized copy of each dataset (the one the
// service would hold) is kept in a file on this machine, under StoreFolder.
using System;
using System.IO;
using Amazon.CognitoIdentity;

namespace Amazon.CognitoSync.SyncManager
{
    public class CognitoSyncManager
    {
        private readonly CognitoAWSCredentials _credentials;

        /// <summary>Folder of the synchronized copies; a setting of this stand-in.</summary>
        public static string StoreFolder { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CognitoSync");

        public CognitoSyncManager(CognitoAWSCredentials credentials, RegionEndpoint endpoint)
        {
            _credentials = credentials;
        }

        public Dataset OpenOrCreateDataset(string datasetName)
        {
            return new Dataset(datasetName, _credentials);
        }
    }
}
