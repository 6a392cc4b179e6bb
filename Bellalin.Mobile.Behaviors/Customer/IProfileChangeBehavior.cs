/*
 * Fetches the address change Channel and submits a ChangeAddress update, both cancellable.
 */
using Bellalin.Mobile.Models.ProfileChange;
using Bellalin.Mobile.Models.Results;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Customer
{
    public interface IProfileChangeBehavior
    {
        Task<Channel> GetAddressChangeChannelAsync(CancellationToken token);

        /// <summary>
        /// The token defaults to CancellationToken.None, so callers may omit it.
        /// </summary>
        Task<Result> UpdateAddressAsync(Models.ChangeAddress changeAddress, CancellationToken cancellationToken = default);
    }
}
