using Amazon.CognitoIdentity;
using Amazon.CognitoSync.SyncManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
namespace Elmedex.ConEx.Services.Client.AWS.Synchronization
{
    /// <summary>
    /// Amazon Cognito Sync service wrapper.
    /// </summary>
    public abstract class CognitoSyncService
    {
        #region Private Fields

        private readonly IDictionary<string, Dataset> _datasets = new Dictionary<string, Dataset>();                          // Dataset storage.
        private readonly SemaphoreSlim _initializationSemaphore = new SemaphoreSlim(1, 1);                                    // Initialization semaphore.
        private readonly ManualResetEvent _initializationEvent = new ManualResetEvent(false);                                 // Initialization event.
        private readonly HashSet<Dataset> _authRetryDatasets = new HashSet<Dataset>();                                        // Datasets retrying after token refresh.

        private readonly CognitoAWSCredentials _credentials;
        private readonly string[] _datasetNames;
        private readonly CognitoSyncManager _syncManager;

        #endregion

        #region Constructor

        /// <summary>
        /// CognitoSyncService constructor.
        /// </summary>
        /// <param name="credentials"> The credentials used to authorize operations. </param>
        /// <param name="regionName"> The region system name. </param>
        /// <param name="datasetNames"> The names of the datasets to open or create for synchronization. </param>
        protected CognitoSyncService(CognitoAWSCredentials credentials, string regionName, string[] datasetNames)
        {
            _credentials = credentials;

            _datasetNames = datasetNames;
            _syncManager = new CognitoSyncManager(_credentials, Amazon.RegionEndpoint.GetBySystemName(regionName));
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Initializes Cognito Sync service.
        /// </summary>
        /// <param name="clearIdentity"> Determines if identity cache must be cleared before initialization. </param>
        /// <returns> awaitable task. </returns>
        public async Task Init(bool clearIdentity)
        {
            await _initializationSemaphore.WaitAsync();

            try
            {
                if (clearIdentity) _credentials.Clear();

                // Get the identity id for the current credentials.
                await _credentials.GetIdentityIdAsync();

                // Open or create all available datasets for synchronization.
                foreach (var name in _datasetNames)
                {
                    lock (name)
                    {
                        var currentDataset = _syncManager.OpenOrCreateDataset(name);
                        currentDataset.OnSyncSuccess += Dataset_OnSyncSuccess;
                        currentDataset.OnSyncFailure += Dataset_OnSyncFailure;
                        currentDataset.OnSyncConflict += Dataset_OnSyncConflict;
                        currentDataset.OnDatasetDeleted += Dataset_OnDatasetDeleted;

                        _datasets[name] = currentDataset;
                    }
                }

                _initializationEvent.Set();
            }
            finally
            {
                _initializationSemaphore.Release();
            }
        }

        /// <summary>
        /// Synchronize CognitoSyncService with cloud.
        /// </summary>
        /// <param name="datasetName"> The name of the dataset to synchronize. </param>
        /// <param name="cancellationToken"> The token used to cancel operation. </param>
        /// <returns> awaitable task. </returns>
        public async Task Sync(string datasetName, CancellationToken cancellationToken = default(CancellationToken))
        {
            var dataset = GetDataset(datasetName);
            await dataset.SynchronizeAsync(cancellationToken);
        }

        /// <summary>
        /// Synchronize CognitoSyncService with cloud.
        /// </summary>
        /// <param name="cancellationToken"> The token used to cancel operation. </param>
        /// <returns> awaitable task. </returns>
        public async Task SyncAll(CancellationToken cancellationToken = default(CancellationToken))
        {
            _initializationEvent.WaitOne();

            foreach (var dataset in _datasets.Values.ToList())
            {
                await dataset.SynchronizeAsync(cancellationToken);
            }
        }

        /// <summary>
        /// Attempt to get value for specific key from specific dataset in the local storage without forcing any synchronization with cloud data.
        /// </summary>
        /// <param name="datasetName"> The name of the dataset to retrieve the value from. </param>
        /// <param name="key"> Key to look for. </param>
        /// <param name="value"> Retrieved value. </param>
        /// <returns> True if value was retrieved, false - otherwise. </returns>
        public bool TryGet(string datasetName, string key, out string value)
        {
            value = Get(datasetName, key);

            return !string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Get value for specific key from specific dataset in the local storage without forcing any synchronization with cloud data.
        /// </summary>
        /// <param name="datasetName"> The name of the dataset to retrieve the value from. </param>
        /// <param name="key"> Key to look for. </param>
        /// <returns> Retrieved value. </returns>
        public string Get(string datasetName, string key)
        {
            var dataset = GetDataset(datasetName);

            return dataset.Get(key);
        }

        /// <summary>
        /// First, synchronize with cloud and get value for specific key from specific dataset.
        /// </summary>
        /// <param name="datasetName"> The name of the dataset to retrieve the value from. </param>
        /// <param name="key"> Key to look for. </param>
        /// <param name="cancellationToken"> The token used to cancel operation. </param>
        /// <returns> Result of synchronization followed by the retrieved value. </returns>
        public async Task<string> SyncAndGet(string datasetName, string key, CancellationToken cancellationToken = default(CancellationToken))
        {
            var dataset = GetDataset(datasetName);

            await dataset.SynchronizeAsync(cancellationToken);

            return Get(datasetName, key);
        }

        /// <summary>
        /// Put value to local storage with specific key to specific dataset.
        /// </summary>
        /// <param name="datasetName"> The name of the dataset to put the value to. </param>
        /// <param name="key"> Key to store. </param>
        /// <param name="value"> Value to store. </param>
        public void Put(string datasetName, string key, string value)
        {
            var dataset = GetDataset(datasetName);
            dataset.Put(key, value);
        }

        /// <summary>
        /// Put value to local storage with specific key to specific dataset and then synhronize local storage with cloud.
        /// </summary>
        /// <param name="datasetName"> The name of the dataset to put the value to. </param>
        /// <param name="key"> Key to store. </param>
        /// <param name="value"> Value to store. </param>
        /// <param name="cancellationToken"> The token used to cancel operation. </param>
        /// <returns> awaitable task. </returns>
        public async Task PutAndSync(string datasetName, string key, string value, CancellationToken cancellationToken = default(CancellationToken))
        {
            Put(datasetName, key, value);

            var dataset = GetDataset(datasetName);
            await dataset.SynchronizeAsync(cancellationToken);
        }

        /// <summary>
        /// Remove value with specific key from specific dataset in the local storage without forcing any synchronization with cloud data.
        /// </summary>
        /// <param name="datasetName"> The name of the dataset to remove the value from. </param>
        /// <param name="key"> Key to remove. </param>
        public void Remove(string datasetName, string key)
        {
            var dataset = GetDataset(datasetName);
            dataset.Remove(key);
        }

        /// <summary>
        /// Remove value with specific key from specific dataset in the local storage and then synchronize local storage with cloud.
        /// </summary>
        /// <param name="datasetName"> The name of the dataset to remove the value from. </param>
        /// <param name="key"> Key to remove. </param>
        /// <param name="cancellationToken"> The token used to cancel operation. </param>
        /// <returns> awaitable task. </returns>
        public async Task RemoveAndSync(string datasetName, string key, CancellationToken cancellationToken = default(CancellationToken))
        {
            Remove(datasetName, key);

            var dataset = GetDataset(datasetName);
            await dataset.SynchronizeAsync(cancellationToken);
        }

        /// <summary>
        /// Get all records for specific dataset from local storage.
        /// </summary>
        /// <param name="datasetName"> The name of the dataset from which the records must be retrieved. </param>
        /// <returns> A dictionary of current records in the local storage. </returns>
        public IDictionary<string, string> GetAllRecords(string datasetName)
        {
            var dataset = GetDataset(datasetName);

            return dataset.ActiveRecords;
        }

        /// <summary>
        /// Removes records from the local storage for specific dataset when storage size metrics reached the specified defaults.
        /// </summary>
        /// <param name="datasetName"> The name of the dataset from which the records must be removed. </param>
        /// <param name="rowLimit"> The number of records limit that will initiate records removal until there are no more records or storage size is out of range. </param>
        /// <param name="byteLimit"> The storage size limit in bytes that will initiate records removal until there are no more records or storage size is out of range. </param>
        public void RemoveAtLimit(string datasetName, int rowLimit = 1024, long byteLimit = 1000000)
        {
            var dataset = GetDataset(datasetName);

            while (dataset.ActiveRecords.Count > rowLimit)
            {
                // Remove records until no more than rowLimit records are left.
                dataset.Remove(dataset.ActiveRecords.First().Key);
            }

            if (dataset.TotalSizeInBytes > byteLimit)
            {
                // Remove records until storage size is within byteLimit.
                while (dataset.TotalSizeInBytes > byteLimit && dataset.ActiveRecords.Count > 0)
                {
                    dataset.Remove(dataset.ActiveRecords.First().Key);
                }
            }
        }

        /// <summary>
        /// Reset service state and its authentication so that storage synchronization procedures may be executed again.
        /// </summary>
        public void Reset()
        {
            _initializationSemaphore.Wait();

            try
            {
                foreach (var currentDataset in _datasets.Values)
                {
                    currentDataset.OnSyncSuccess -= Dataset_OnSyncSuccess;
                    currentDataset.OnSyncFailure -= Dataset_OnSyncFailure;
                    currentDataset.OnSyncConflict -= Dataset_OnSyncConflict;
                    currentDataset.OnDatasetDeleted -= Dataset_OnDatasetDeleted;
                }

                _datasets.Clear();

                _credentials.Clear();
                _credentials.ClearIdentityCache();

                _initializationEvent.Reset();
            }
            finally
            {
                _initializationSemaphore.Release();
            }
        }

        #endregion

        #region Protected Abstract Methods

        /// <summary>
        /// Refresh identity token used for authentication with Cognito Sync service.
        /// </summary>
        /// <returns> awaitable task. </returns>
        protected abstract Task RefreshIdentityToken();

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns the dataset by its name.
        /// </summary>
        /// <param name="datasetName">The name of the dataset to retrieve.</param>
        /// <returns>Dataset.</returns>
        private Dataset GetDataset(string datasetName)
        {
            _initializationEvent.WaitOne();

            Dataset currentDataset;
            if (_datasets.TryGetValue(datasetName, out currentDataset))
            {
                return currentDataset;
            }

            throw new Exception("Cognito dataset with name '" + datasetName + "' does not exist.");
        }

        /// <summary>
        /// Checks whether we have successfully synchronized records with remote.
        /// </summary>
        /// <param name="sender"> Event sender. </param>
        /// <param name="e"> Event data. </param>
        private void Dataset_OnSyncSuccess(object sender, SyncSuccessEventArgs e)
        {
            var currentDataset = sender as Dataset;
            if (currentDataset == null || currentDataset.Metadata == null || e.UpdatedRecords == null)
            {
                return;
            }
        }

        /// <summary>
        /// Check the failure.
        /// </summary>
        /// <param name="sender"> Event sender. </param>
        /// <param name="e"> Event data. </param>
        private async void Dataset_OnSyncFailure(object sender, SyncFailureEventArgs e)
        {
            var currentDataset = sender as Dataset;
            if (currentDataset == null || e.Exception == null)
            {
                return;
            }

            if (e.Exception is NetworkException)
            {
                currentDataset.SynchronizeOnConnectivity();
            }
            else if (e.Exception is Amazon.CognitoIdentity.Model.NotAuthorizedException) // Handle token expiration
            {
                lock (_authRetryDatasets)
                {
                    if (!_authRetryDatasets.Add(currentDataset)) return;
                }

                try
                {
                    await RefreshIdentityToken();

                    await currentDataset.SynchronizeAsync();
                }
                catch (Exception)
                {
                    // Synchronization will be attempted again on the next request.
                }
                finally
                {
                    lock (_authRetryDatasets)
                    {
                        _authRetryDatasets.Remove(currentDataset);
                    }
                }
            }
        }

        /// <summary>
        /// Handles sync conflicts between the local copies and copies retrieved from the cloud.
        /// </summary>
        /// <param name="dataset"> Dataset. </param>
        /// <param name="conflicts"> List of conflicts. </param>
        /// <returns> True if there were no more conflicts. </returns>
        private bool Dataset_OnSyncConflict(Dataset dataset, List<SyncConflict> conflicts)
        {
            var resolvedRecords = new List<Amazon.CognitoSync.SyncManager.Record>();

            foreach (var conflict in conflicts)
            {
                if (conflict.LocalRecord.LastModifiedDate > conflict.RemoteRecord.LastModifiedDate)
                {
                    resolvedRecords.Add(conflict.ResolveWithLocalRecord());
                }
                else
                {
                    resolvedRecords.Add(conflict.ResolveWithRemoteRecord());
                }
            }

            dataset.Resolve(resolvedRecords);

            return true;
        }

        /// <summary>
        /// Handles the deletion of the current dataset.
        /// </summary>
        /// <param name="dataset"> Dataset. </param>
        /// <returns> True. </returns>
        private bool Dataset_OnDatasetDeleted(Dataset dataset)
        {
            return true;
        }

        #endregion
    }
}
