/*
 * Binds the generic thing notification subscription to MiniNotificationType and adds no members.
 */
using Elmedex.Atmo.Domain.Notifications;
using Elmedex.ConEx.Domain.Models.Things;

namespace Elmedex.Atmo.Domain.Models.Things
{
	public class MiniUnitNotificationTypeSubscription : ThingNotificationTypeSubscription<MiniNotificationType>
	{
	}
}
