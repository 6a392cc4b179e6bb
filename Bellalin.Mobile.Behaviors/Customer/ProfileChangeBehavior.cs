/*
 * Wraps the profile change service. It turns an eligibility lookup into an address-change channel,
 * and an address update into a domain Result whose service error is translated by the mapper.
 */
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Customer.ProfileChange;
using System.Threading;
using System.Threading.Tasks;
using Channel = Bellalin.Mobile.Models.ProfileChange.Channel;

namespace Bellalin.Mobile.Behaviors.Customer
{
	public class ProfileChangeBehavior : IProfileChangeBehavior
	{
		private readonly IProfileChangeService _profileChangeService;
		private readonly Errors.IServiceToDomainErrorMapper _serviceToDomainErrorMapper;

		public ProfileChangeBehavior(IProfileChangeService profileChangeService, Errors.IServiceToDomainErrorMapper serviceToDomainErrorMapper)
		{
			_profileChangeService = profileChangeService;
			_serviceToDomainErrorMapper = serviceToDomainErrorMapper;
		}

		public async Task<Channel> GetAddressChangeChannelAsync(CancellationToken token)
		{
			// Stays Unknown when the service returns no result data, so callers get a channel
			// value rather than null.
			var channel = Channel.Unknown;
			var serviceResult = await _profileChangeService.GetProfileChangeEligibilityAsync(token, true);
			if (serviceResult.ResultData != null)
			{
				channel = serviceResult.ResultData.ProfileChangeEligibility.Channel;
			}
			return channel;
		}

		public async Task<Result> UpdateAddressAsync(ChangeAddress changeAddress, CancellationToken cancellationToken)
		{
			var serviceResult = await _profileChangeService.UpdateAddressAsync(changeAddress, cancellationToken);
			// A service error becomes a Result that carries the mapped domain error. Without an
			// error, a plain Result is returned.
			var changeAddressResult = serviceResult.Error != null ? new Result(_serviceToDomainErrorMapper.MapServiceError(serviceResult.Error)) : new Result();
			return changeAddressResult;
		}
	}
}
