/*
 * Persistable record that a party's device token is subscribed to one notification type for a
 * thing, with the time of subscribing. The type argument must be a comparable value type, such as
 * an enum.
 */
using System;
using Elmedex.ConEx.Domain.Persistence;

namespace Elmedex.ConEx.Domain.Models.Things
{
    public class ThingNotificationTypeSubscription<TNotificationType> : IEntity where TNotificationType : struct, IComparable
    {
        public Guid Id { get; set; }

        public string PartyId { get; set; }

        public string ThingId { get; set; }

		public string DeviceToken { get; set; }

        public TNotificationType NotificationType { get; set; }

        public DateTime DateSubscribed { get; set; }
	}
}
