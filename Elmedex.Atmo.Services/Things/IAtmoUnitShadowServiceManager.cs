using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Models.Things;

namespace Elmedex.Atmo.Services.Things
{
    public interface IAtmoUnitShadowServiceManager
    {
        bool IsAnyShadowClosed { get; }
        void Reset();
        void CloseShadowService(ICloudThing cloudThing);
        /// <summary>
        /// This asynchronous method gets an instance of the shadow service needed to talk to a specific unit.
        /// </summary>
        /// <param name="cloudThing">The cloud thing that you want to talk to</param>
        /// <param name="cancellationToken">Cancellation token that can be used to cancel this request.</param>
        Task<IAtmoUnitShadowService> GetShadowService(ICloudThing cloudThing, CancellationToken cancellationToken);
    }
}
