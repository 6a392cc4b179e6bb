/*
 * Carries the address list built by the lookup mapper through a get-only property; the list is
 * null when the response had no address array.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models;

namespace Bellalin.Mobile.Services.AddressLookup
{
    public class AddressLookupResult
    {
        public IList<Address> Addresses { get; }

        public AddressLookupResult(IList<Address> addresses)
        {
            Addresses = addresses;
        }
    }
}
