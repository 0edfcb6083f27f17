/*
 * Get searches from front to back and returns the first queued item that matches the predicate,
 * without removing it. It returns null when no item matches.
 */
namespace Elmedex.ConEx.Domain.Networking.Mqtt.Utility
{
    public static class QueueExtension
    {
        public delegate bool QueuePredicate(object item);

        public static object Get(this Queue queue, QueuePredicate predicate)
        {
            foreach (var item in queue)
            {
                if (predicate(item)) return item;
            }

            return null;
        }
    }
}
