using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Elmedex.ConEx.Services.Analytics
{
    public class PerformanceLogger
    {
        private readonly Dictionary<string, Stopwatch> timersByMethod;

        public PerformanceLogger()
        {
            timersByMethod = new Dictionary<string, Stopwatch>();
        }

        /// <summary>
        /// Tick contains a non-destructive read and will not remove the Stopwatch
        /// This is mainly used to track how long something was waiting to be displayed.  
        /// </summary>
        public long Tick([CallerMemberName] string methodName = null,
            [CallerFilePath] string fileName = null)
        {
            var key = $"{fileName} - {methodName}";
            Stopwatch timer;
            if (!timersByMethod.ContainsKey(key))
            {
                timer = Stopwatch.StartNew();
                timersByMethod.Add(key, timer);
            }
            else
            {
                timer = timersByMethod[key];
                //Restart will create a destructive read and lose any already written beginning times.
                timer.Restart();
            }

            return timer.ElapsedMilliseconds;
        }

        /// <summary>
        /// Tock contains a destructive read of the internal Stopwatch dictionary, and will
        /// remove created Stopwatch objects when called. Return milliseconds.
        /// </summary>
        public long Tock([CallerMemberName] string methodName = null,
            [CallerFilePath] string fileName = null)
        {
            var key = $"{fileName} - {methodName}";
            Stopwatch timer;
            if (!timersByMethod.ContainsKey(key))
            {
                timer = Stopwatch.StartNew();
                timersByMethod.Add(key, timer);
            }
            else
            {
                timer = timersByMethod[key];
            }

            var timeInMilliseconds = timer.ElapsedMilliseconds;
            timer.Reset();
            timersByMethod.Remove(key);
            return timeInMilliseconds;

        }
    }
}
