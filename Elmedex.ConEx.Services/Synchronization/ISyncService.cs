/*
 * Contract for string key–value records grouped into named datasets. Get, TryGet, Put, Remove,
 * GetAllRecords, RemoveAtLimit and Reset are synchronous, while Sync, SyncAll and the combined
 * SyncAndGet, PutAndSync and RemoveAndSync return tasks and take an optional cancellation token.
 * Init takes a flag on whether to clear identity.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.ConEx.Services.Synchronization
{
    public interface ISyncService
    {
        Task Init(bool clearIdentity);

        Task Sync(string datasetName, CancellationToken cancellationToken = default(CancellationToken));

        Task SyncAll(CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Try pattern: the bool reports whether the key was found, and value is returned through
        /// the out parameter.
        /// </summary>
        bool TryGet(string datasetName, string key, out string value);

        string Get(string datasetName, string key);

        Task<string> SyncAndGet(string datasetName, string key, CancellationToken cancellationToken = default(CancellationToken));

        void Put(string datasetName, string key, string value);

        Task PutAndSync(string datasetName, string key, string value, CancellationToken cancellationToken = default(CancellationToken));

        void Remove(string datasetName, string key);

        Task RemoveAndSync(string datasetName, string key, CancellationToken cancellationToken = default(CancellationToken));

        IDictionary<string, string> GetAllRecords(string datasetName);

        /// <summary>
        /// The defaults are 1024 rows and 1000 * 1000 * 1 = 1,000,000 bytes, and callers can
        /// override either one.
        /// </summary>
        void RemoveAtLimit(string datasetName, int rowLimit = 1024, long byteLimit = 1000 * 1000 * 1);

        void Reset();
    }
}
