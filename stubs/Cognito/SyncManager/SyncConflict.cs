// Stands in for Amazon.CognitoSync.SyncManager.SyncConflict (Cognito Sync manager): a record changed
// both locally and in the synchronized copy; either side may be kept.
namespace Amazon.CognitoSync.SyncManager
{
    public class SyncConflict
    {
        internal SyncConflict(Record remoteRecord, Record localRecord)
        {
            RemoteRecord = remoteRecord;
            LocalRecord = localRecord;
        }

        public Record RemoteRecord { get; }
        public Record LocalRecord { get; }

        public Record ResolveWithRemoteRecord()
        {
            return new Record(RemoteRecord.Key, RemoteRecord.Value, RemoteRecord.SyncCount, RemoteRecord.LastModifiedDate, false);
        }

        // The local value is kept and still has to be pushed, over the remote record's sync count.
        public Record ResolveWithLocalRecord()
        {
            return new Record(LocalRecord.Key, LocalRecord.Value, RemoteRecord.SyncCount, LocalRecord.LastModifiedDate, true);
        }
    }
}
