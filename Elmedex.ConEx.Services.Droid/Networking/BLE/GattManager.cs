/*
 * Runs queued GATT operations strictly one at a time across the app. Each Enqueue starts one
 * consumer task, and a semaphore of one makes the consumers take turns. Each consumer dequeues and
 * runs a single operation, publishing it as CurrentOperation so that GattCallback can hand it the
 * result. A failed operation that still allows retries is re-enqueued as a clone, which starts its
 * own consumer.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.ConEx.Services.Droid.Networking.BLE
{
    public class GattManager
    {
        #region Singleton

        private static readonly Lazy<GattManager> lazy = new Lazy<GattManager>(() => new GattManager());
        public static GattManager Instance => lazy.Value;

        #endregion

        #region Fields

        private readonly Queue<GattOperation> _queue = new Queue<GattOperation>();
        private SemaphoreSlim _consumerSemaphore = new SemaphoreSlim(1, 1);

        #endregion

        #region Properties

        public GattOperation CurrentOperation { get; private set; }

        #endregion

        #region Methods

        public GattOperation Enqueue(GattOperation gattOperation)
        {
            lock (_queue) _queue.Enqueue(gattOperation);

#pragma warning disable CS4014
            Task.Factory.StartNew(ConsumeAsync);
#pragma warning restore CS4014

            return gattOperation;
        }

        private async Task ConsumeAsync()
        {
            await _consumerSemaphore.WaitAsync();

            try
            {
                var result = false;

                if (_queue.Count == 0)
                {
                    return;
                }

                // Set before executing, because the GATT callback looks the operation up here and
                // can arrive before ExecuteAsync finishes.
                lock (_queue) CurrentOperation = _queue.Dequeue();

                if (CurrentOperation != null)
                {
                    result = await CurrentOperation.ExecuteAsync();
                }

                if (!result && CurrentOperation != null && CurrentOperation.ShouldRetry())
                {
                    Enqueue(CurrentOperation.Clone());
                }

                CurrentOperation = null;
            }
            finally
            {
                _consumerSemaphore.Release();
            }
        }

        #endregion
    }
}
