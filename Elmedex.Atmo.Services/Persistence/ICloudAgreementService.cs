using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain;

namespace Elmedex.Atmo.Services.Persistence
{
	/// <summary>
	/// Defines the interface for the service interacting with the cloud agreement endpoints.
	/// </summary>
	public interface ICloudAgreementService
    {
		/// <summary>
		/// Records the user's acceptance or rejection of the terms & conditions with the cloud agreement service
		/// </summary>
		/// <param name="accepted">The value in the confirm checkbox.  True indicates terms were accepted.</param>
		/// <param name="cancellationToken">Optional cancellation token</param>
		/// <returns></returns>
		Task<bool> RecordTermsAndConditionsAgreementAsync(bool accepted, CancellationToken cancellationToken = default(CancellationToken));

	    Task<bool> RecordPrivacyPolicyAgreementAsync(bool accepted, CancellationToken cancellationToken = default(CancellationToken));
	}
}
