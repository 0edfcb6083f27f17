// Stands in for the event data and metadata of the Cognito Sync manager (Amazon.CognitoSync.SyncManager):
// SyncSuccessEventArgs, SyncFailureEventArgs, DatasetMetadata and NetworkException.
using System;
using System.Collections.Generic;

namespace Amazon.CognitoSync.SyncManager
{
    public class SyncSuccessEventArgs : EventArgs
    {
        internal SyncSuccessEventArgs(List<Record> updatedRecords)
        {
            UpdatedRecords = updatedRecords;
        }

        public List<Record> UpdatedRecords { get; }
    }

    public class SyncFailureEventArgs : EventArgs
    {
        internal SyncFailureEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }
    }

    public class DatasetMetadata
    {
        internal DatasetMetadata(long storageSizeBytes)
        {
            StorageSizeBytes = storageSizeBytes;
        }

        public long StorageSizeBytes { get; }
    }

    // A synchronization that could not reach the service. The synchronized copy here is on this
    // machine, so none is raised; callers still tell it apart from other failures.
    public class NetworkException : Exception
    {
        public NetworkException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }
}
