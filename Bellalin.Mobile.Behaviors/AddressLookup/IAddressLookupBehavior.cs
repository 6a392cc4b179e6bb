/*
 * Contract for looking up the addresses of a postcode, returned inside a Result that carries
 * either the list or an error.
 */
using Bellalin.Mobile.Models;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Results;

namespace Bellalin.Mobile.Behaviors.AddressLookup
{
    public interface IAddressLookupBehavior
    {
        Task<Result<IList<Address>>> GetAddresses(string postcode);
    }
}
