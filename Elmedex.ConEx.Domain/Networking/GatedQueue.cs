/*
 * A locked queue whose consumer can block until enough items are queued. WaitForLength sets the
 * threshold and waits on an AutoResetEvent, and Enqueue signals that event once the count reaches
 * the threshold.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Elmedex.ConEx.Domain.Networking
{
    public class GatedQueue<T>
    {
        private readonly Queue<T> _internalQueue;
        private readonly AutoResetEvent _waitHandle;
        private int _requiredLength;

        public GatedQueue()
        {
            _internalQueue = new Queue<T>();
            _waitHandle = new AutoResetEvent(false);
        }

        public void WaitForLength(int requiredLength, ref bool isRunning)
        {
            _requiredLength = requiredLength;

            lock (_internalQueue)
            {
                // Setting or resetting the event here accounts for items that arrived before the
                // wait and clears a signal left over from an earlier round. The loop below then
                // polls once a second and returns when the event is signalled or the caller's
                // isRunning becomes false.
                if (_internalQueue.Count >= _requiredLength) _waitHandle.Set();
                else _waitHandle.Reset();
            }

            while (isRunning && !_waitHandle.WaitOne(1000)) { };
        }

        public void Enqueue(T item)
        {
            lock (_internalQueue)
            {
                _internalQueue.Enqueue(item);
                if (_internalQueue.Count >= _requiredLength) _waitHandle.Set();
            }
        }

        public T Dequeue()
        {
            lock (_internalQueue)
            {
                return _internalQueue.Dequeue();
            }
        }

        public void Clear()
        {
            lock (_internalQueue)
            {
                _internalQueue.Clear();
            }
        }


        public int FillBuffer(ref T[] buffer)
        {
            lock (_internalQueue)
            {
                var i = 0;

                for (; i < buffer.Length;)
                {
                    // Every slot is written. With buffer length 4 and two items a and b queued,
                    // the buffer becomes {a, b, default, default}, and the method always returns
                    // the buffer length.
                    if (_internalQueue.Any()) buffer[i++] = _internalQueue.Dequeue();
                    else buffer[i++] = default(T);
                }
            }

            return buffer.Length;
        }
    }
}
