/*
 * Holds a map pin's coordinates, type and name, with value equality over those four fields. Id is
 * a fresh Guid per instance and is left out of both Equals and GetHashCode, so pins with different
 * Ids but matching fields are equal.
 */
using System;
using System.Collections.Generic;

using Elmedex.Atmo.Domain.Enums;

namespace Elmedex.Atmo.Shared
{
    public class LocationPin
    {

		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public LocationType LocationType { get; set; }
		public Guid Id { get; private set; } = Guid.NewGuid();

        public string Name { get; set; }

        /// <summary>
        /// The hash uses settable fields, so a pin edited while stored in a HashSet or used as a
        /// dictionary key can no longer be found.
        /// </summary>
        public override int GetHashCode()
		{
			unchecked // Overflow is fine, just wrap
			{
				int hash = 34120727;
				hash = hash * -1521134295 + Latitude.GetHashCode();
				hash = hash * -1521134295 + Longitude.GetHashCode();
				hash = hash * -1521134295 + LocationType.GetHashCode();
				hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
				return hash;
			}
		}

		public override bool Equals (object obj)
		{
			if (obj is LocationPin that) {
				return that.Latitude.Equals(this.Latitude) &&
					   that.Longitude.Equals(this.Longitude) &&
					   that.LocationType.Equals(this.LocationType) &&
					   that.Name == this.Name;
			}
			return false;
		}

	}
}
