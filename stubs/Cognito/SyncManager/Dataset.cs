// Stands in for Amazon.CognitoSync.SyncManager.Dataset (Cognito Sync manager): a set of key/value
// records kept locally, whose changes a synchronization exchanges with the synchronized copy (see
// CognitoSyncManager): remote changes since the last synchronization are pulled, clashes with local
// changes go to OnSyncConflict, then local changes are pushed under a new sync count.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Amazon.CognitoIdentity;
using Amazon.Runtime;

namespace Amazon.CognitoSync.SyncManager
{
    public delegate bool SyncConflictDelegate(Dataset dataset, List<SyncConflict> conflicts);

    public delegate bool DatasetDeletedDelegate(Dataset dataset);

    public class Dataset
    {
        private readonly object _lock = new object();
        /// <summary>
        /// Local records live only in this dictionary, so a Dataset starts empty each time it is
        /// opened and unpushed changes go with it. The Cognito Sync manager keeps them in local
        /// SQLite storage across runs and across opens of the same dataset.
        /// </summary>
        private readonly Dictionary<string, Record> _records = new Dictionary<string, Record>(StringComparer.Ordinal);
        private readonly string _name;
        private readonly CognitoAWSCredentials _credentials;
        private long _lastSyncCount;

        internal Dataset(string name, CognitoAWSCredentials credentials)
        {
            _name = name;
            _credentials = credentials;
        }

        public event EventHandler<SyncSuccessEventArgs> OnSyncSuccess;
        public event EventHandler<SyncFailureEventArgs> OnSyncFailure;
        public event SyncConflictDelegate OnSyncConflict;
        public event DatasetDeletedDelegate OnDatasetDeleted;

        public IDictionary<string, string> ActiveRecords
        {
            get
            {
                lock (_lock)
                {
                    return _records.Values.Where(r => !r.IsDeleted).ToDictionary(r => r.Key, r => r.Value);
                }
            }
        }

        public long TotalSizeInBytes
        {
            get
            {
                lock (_lock)
                {
                    return _records.Values.Sum(r => SizeOf(r));
                }
            }
        }

        public DatasetMetadata Metadata
        {
            get
            {
                lock (_lock)
                {
                    return new DatasetMetadata(_records.Values.Where(r => !r.IsDeleted).Sum(r => SizeOf(r)));
                }
            }
        }

        public string Get(string key)
        {
            lock (_lock)
            {
                return _records.TryGetValue(key, out var record) ? record.Value : null;
            }
        }

        public void Put(string key, string value)
        {
            lock (_lock)
            {
                _records.TryGetValue(key, out var existing);
                _records[key] = new Record(key, value, existing?.SyncCount ?? 0, DateTime.UtcNow, true);
            }
        }

        public void Remove(string key)
        {
            lock (_lock)
            {
                if (_records.TryGetValue(key, out var existing) && !existing.IsDeleted)
                    _records[key] = new Record(key, null, existing.SyncCount, DateTime.UtcNow, true);
            }
        }

        public void Resolve(List<Record> remoteRecords)
        {
            lock (_lock)
            {
                foreach (var record in remoteRecords)
                    _records[record.Key] = record;
            }
        }

        public void SynchronizeOnConnectivity()
        {
            // The synchronized copy is on this machine, so it can always be reached.
            _ = SynchronizeAsync();
        }

        public async Task SynchronizeAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            List<Record> updatedRecords;

            try
            {
                cancellationToken.ThrowIfCancellationRequested();

                var identityId = await _credentials.GetIdentityIdAsync().ConfigureAwait(false);
                if (string.IsNullOrEmpty(identityId))
                    throw new AmazonServiceException("There is no identity to synchronize for: the user is signed out.");

                cancellationToken.ThrowIfCancellationRequested();

                updatedRecords = Synchronize(identityId);
            }
            catch (Exception ex)
            {
                OnSyncFailure?.Invoke(this, new SyncFailureEventArgs(ex));
                return;
            }

            if (updatedRecords != null)
                OnSyncSuccess?.Invoke(this, new SyncSuccessEventArgs(updatedRecords));
        }

        // Returns the records changed by the pull, or null when a conflict was left unresolved.
        private List<Record> Synchronize(string identityId)
        {
            lock (SyncedCopyStore.Lock)
            lock (_lock)
            {
                var synced = SyncedCopyStore.Load(_credentials.IdentityPoolId, identityId, _name);

                if (synced == null)
                {
                    synced = new SyncedCopy();

                    if (_lastSyncCount > 0)
                    {
                        // The synchronized copy is gone: the dataset was deleted elsewhere.
                        if (OnDatasetDeleted?.Invoke(this) == true)
                        {
                            _records.Clear();
                            _lastSyncCount = 0;
                            return new List<Record>();
                        }

                        foreach (var record in _records.Values.ToList())
                            _records[record.Key] = new Record(record.Key, record.Value, 0, record.LastModifiedDate, true);
                    }

                    _lastSyncCount = 0;
                }

                var updatedRecords = new List<Record>();
                var conflicts = new List<SyncConflict>();

                foreach (var remote in synced.Records.Values.Where(r => r.SyncCount > _lastSyncCount))
                {
                    if (_records.TryGetValue(remote.Key, out var local) && local.IsModified && local.Value != remote.Value)
                    {
                        conflicts.Add(new SyncConflict(remote, local));
                    }
                    else
                    {
                        _records[remote.Key] = remote;
                        updatedRecords.Add(remote);
                    }
                }

                if (conflicts.Count > 0 && OnSyncConflict?.Invoke(this, conflicts) != true)
                    return null;

                var modified = _records.Values.Where(r => r.IsModified).ToList();

                if (modified.Count > 0)
                {
                    synced.SyncCount++;

                    foreach (var record in modified)
                    {
                        var pushed = new Record(record.Key, record.Value, synced.SyncCount, record.LastModifiedDate, false);
                        synced.Records[record.Key] = pushed;
                        _records[record.Key] = pushed;
                    }

                    SyncedCopyStore.Save(_credentials.IdentityPoolId, identityId, _name, synced);
                }

                _lastSyncCount = synced.SyncCount;

                return updatedRecords;
            }
        }

        private static long SizeOf(Record record)
        {
            return Encoding.UTF8.GetByteCount(record.Key) + (record.Value == null ? 0 : Encoding.UTF8.GetByteCount(record.Value));
        }
    }
}
