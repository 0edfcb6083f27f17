/*
 * Checks that the filter and usage models take values from a reported shadow dictionary. Update
 * returns true when it applied a known key and false when it found none, and it maps each shadow
 * key to its property. For usage, it also raises a property change for the property it set.
 */
using System;
using System.Collections.Generic;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Domain.Models.Things.Filters;
using Xunit;

namespace Elmedex.Tests.AtmoDomain
{
    public class ShadowStateTests
    {
        [Fact]
        public void Filter_takes_reported_life_and_install_time()
        {
            var filter = new HepaFilter();

            Assert.True(filter.Update(new Dictionary<string, object> { ["lifeLeft"] = 42L, ["installTime"] = 1500000000L }));
            Assert.Equal(42, filter.LifeLeft);
            // The install time is read as Unix seconds in UTC.
            Assert.Equal(new DateTime(2017, 7, 14, 2, 40, 0, DateTimeKind.Utc), filter.InstallTime);
            Assert.False(filter.Update(new Dictionary<string, object> { ["other"] = 1L }));
        }

        [Fact]
        public void Usage_maps_shadow_keys_to_counts()
        {
            var usage = new SkyUsageInfo();
            var changed = new List<string>();
            usage.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            Assert.True(usage.Update(new Dictionary<string, object> { ["hepaCount"] = 3L, ["speed2Duration"] = 60L }));
            Assert.Equal(3, usage.HepaFilterCount);
            Assert.Equal(60, usage.Speed2Duration);
            Assert.Contains("HepaFilterCount", changed);
        }
    }
}
