// Part of the Cognito Sync manager stand-in (Amazon.CognitoSync.SyncManager): the synchronized copy
// of a dataset, which the sync service would hold, kept as a JSON file per identity pool, identity
// and dataset under CognitoSyncManager.StoreFolder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace Amazon.CognitoSync.SyncManager
{
    /// <summary>
    /// Loads and saves the synchronized copy of one dataset. Load gives null when no file exists
    /// yet, reads a missing record list as empty, and rebuilds each record as unmodified. Save
    /// writes the copy to a temporary file first, then moves it over the old one.
    /// </summary>
    internal class SyncedCopy
    {
        public long SyncCount { get; set; }
        public Dictionary<string, Record> Records { get; } = new Dictionary<string, Record>(StringComparer.Ordinal);
    }

    internal static class SyncedCopyStore
    {
        internal static readonly object Lock = new object();

        private class FileRecord
        {
            public string Key { get; set; }
            public string Value { get; set; }
            public long SyncCount { get; set; }
            public DateTime? LastModifiedDate { get; set; }
        }

        private class FileContent
        {
            public long SyncCount { get; set; }
            public List<FileRecord> Records { get; set; }
        }

        internal static SyncedCopy Load(string identityPoolId, string identityId, string datasetName)
        {
            var path = GetPath(identityPoolId, identityId, datasetName);
            if (!File.Exists(path))
                return null;

            var content = JsonSerializer.Deserialize<FileContent>(File.ReadAllText(path));
            var copy = new SyncedCopy { SyncCount = content.SyncCount };

            foreach (var record in content.Records ?? new List<FileRecord>())
                copy.Records[record.Key] = new Record(record.Key, record.Value, record.SyncCount, record.LastModifiedDate, false);

            return copy;
        }

        internal static void Save(string identityPoolId, string identityId, string datasetName, SyncedCopy copy)
        {
            var path = GetPath(identityPoolId, identityId, datasetName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));

            var content = new FileContent
            {
                SyncCount = copy.SyncCount,
                Records = copy.Records.Values
                    .Select(r => new FileRecord { Key = r.Key, Value = r.Value, SyncCount = r.SyncCount, LastModifiedDate = r.LastModifiedDate })
                    .ToList()
            };

            var temporaryPath = path + ".tmp";
            File.WriteAllText(temporaryPath, JsonSerializer.Serialize(content));
            File.Move(temporaryPath, path, true);
        }

        private static string GetPath(string identityPoolId, string identityId, string datasetName)
        {
            return Path.Combine(
                CognitoSyncManager.StoreFolder,
                Uri.EscapeDataString(identityPoolId ?? string.Empty),
                Uri.EscapeDataString(identityId),
                Uri.EscapeDataString(datasetName) + ".json");
        }
    }
}
