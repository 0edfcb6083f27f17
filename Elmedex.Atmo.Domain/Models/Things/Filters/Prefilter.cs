/*
 * Tracks a prefilter's status, remaining life and last reset time, and reports each change through
 * SetProperty. Update takes values from a key/value dictionary and sets only the fields whose keys
 * are present.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

using Elmedex.ConEx.Domain.Extensions;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.Atmo.Domain.Enums;

namespace Elmedex.Atmo.Domain.Models.Things.Filters
{
    public class Prefilter : ShadowProperty, IFilter
    {
        private PrefilterStatus _status;
        public virtual PrefilterStatus Status { get { return _status; }
                                        set { SetProperty(ref _status, value); }
        }

        /// <summary>
        /// Starts at 100 until an update supplies a value.
        /// </summary>
        private long _lifeLeft = 100;
        public virtual long LifeLeft { get { return _lifeLeft; }
                                        set { SetProperty(ref _lifeLeft, value); }
        }

        private DateTime? _resetTime;
        public virtual DateTime? ResetTime { get { return _resetTime; }
                                        set { SetProperty(ref _resetTime, value); }
        }

        public override bool Update(IDictionary<string, object> dict)
        {
            var updated = false;
            // Each key is handled on its own. The result is true if either key was present, and
            // Status is never set here.
            if (dict.TryGetProperty("lifeLeft", out long lifeLeft))
            {
                LifeLeft = lifeLeft;
                updated = true;
            }

            if (dict.TryGetProperty("resetTime", out long time))
            {
                // The raw resetTime number is turned into a DateTime by ToEpochDateTime.
                ResetTime = time.ToEpochDateTime();
                updated = true;
            }
            return updated;
        }

        public override string ToString()
        {
            return $"[Status={Status}, LifeLeft={LifeLeft}, ResetTime={ResetTime}]";
        }
    }
}
