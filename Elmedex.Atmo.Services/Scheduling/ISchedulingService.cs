using Elmedex.Atmo.Domain.Models.Scheduling;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.Atmo.Services.Scheduling
{
    /// <summary>
    /// Defines the service used to retrieve and update unit schedules
    /// </summary>
    public interface ISchedulingService
    {
        /// <summary>
        /// Request a list of <see cref="Schedule">Schedules</see> for the given
        /// thing.
        /// </summary>
        /// <param name="thingId">Thing ID of the ATMO Unit in question</param>
        /// <returns>Collection of schedules</returns>
        Task<IList<Schedule>> RetrieveSchedules(string thingId);

        /// <summary>
        /// Updates a list of <see cref="Schedule">Schedules</see> for the given
        /// thing.
        /// </summary>
        /// <param name="thingId">Thing ID of the ATMO Unit in question</param>
        /// <param name="unitType">Type of ATMO Unit</param>
        /// <param name="schedules">Collection of schedules</param>
        /// <param name="cancellationToken">Cancels the async operation.</param>
        Task<bool> UpdateSchedulesAsync(string thingId, string unitType, IList<Schedule> schedules, CancellationToken cancellationToken = default(CancellationToken));

    }
}
