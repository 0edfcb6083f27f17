// Stands in for Amazon.CognitoSync.SyncManager.Record (Cognito Sync manager): one key/value record of
// a dataset, with its sync count, its last change and whether it changed since it was synchronized.
// A removed record keeps its key with no value until the removal is synchronized.
using System;

namespace Amazon.CognitoSync.SyncManager
{
    public class Record
    {
        public Record(string key, string value, long syncCount, DateTime? lastModifiedDate, bool isModified)
        {
            Key = key;
            Value = value;
            SyncCount = syncCount;
            LastModifiedDate = lastModifiedDate;
            IsModified = isModified;
        }

        public string Key { get; }
        public string Value { get; }
        public long SyncCount { get; }
        public DateTime? LastModifiedDate { get; }
        public bool IsModified { get; }
        public bool IsDeleted => Value == null;
    }
}
