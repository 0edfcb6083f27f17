/*
 * Thread helpers built on tasks. StartThread queues the delegate to the thread pool without
 * waiting for it, and SleepThread blocks the caller until the timeout has passed.
 */
using System.Threading.Tasks;

namespace Elmedex.ConEx.Domain.Networking.Mqtt.Utility
{
    public class Fx
    {
        public delegate void ThreadStart();

        public static void StartThread(ThreadStart threadStart)
        {
            Task.Factory.StartNew((o) => { ((ThreadStart)o).Invoke(); return; }, threadStart);
        }

        public static void SleepThread(int millisecondsTimeout)
        {
            Task.Delay(millisecondsTimeout).Wait();
        }
    }
}
