/*
 * Contract for fetching the addresses that match a postcode, with cancellation through the
 * supplied token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.AddressLookup
{
    public interface IAddressLookupService
    {
        Task<ServiceResult<AddressLookupResult>> GetAddresses(string postcode, CancellationToken cancellationToken);
    }
}
