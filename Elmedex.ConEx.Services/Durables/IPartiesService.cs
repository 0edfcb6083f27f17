/*
 * Declares one async call that fetches a ContactInfo, the type the product registration calls
 * take.
 */
namespace Elmedex.ConEx.Services.Durables
{
    using Elmedex.ConEx.Domain.Models.Durables;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IPartiesService
    {
        Task<ContactInfo> GetContactInfoAsync(CancellationToken cancellationToken = default);
    }
}
