/*
 * Turns a JSON address lookup response into an AddressLookupResult. Map reads the "Addresses"
 * array, and each element is flattened into a string dictionary from which the six known fields
 * are picked by exact key. An address with a missing key gets a null field rather than failing. A
 * response without a usable "Addresses" array gives a result whose list is null, not empty.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Services.Http.Response;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.AddressLookup
{
    public class AddressLookupResponseMapper : IRestServiceResponseMapper<JObject, AddressLookupResult>
    {
        private const string JsonKeyAddresses = "Addresses";
        private const string JsonKeyAddressLineOne = "AddressLineOne";
        private const string JsonKeyAddressLineTwo = "AddressLineTwo";
        private const string JsonKeyAddressLineThree = "AddressLineThree";
        private const string JsonKeyPostalTownCity = "PostalTownCity";
        private const string JsonKeyRegion = "Region";
        private const string JsonKeyPostcode = "Postcode";


        /// <inheritdoc />
        public ServiceResult<AddressLookupResult> Map(JObject response)
        {
            Throw.IfNull(response, nameof(response));
            // The as cast gives null when the key is absent or holds something other than an
            // array, and ConvertAddresses then returns null through its null-conditional call.
            var addresses = ConvertAddresses(response[JsonKeyAddresses] as JArray);

            return new ServiceResult<AddressLookupResult>(new AddressLookupResult(addresses));
        }

        [ExcludeFromCodeCoverage]
        private IList<Address> ConvertAddresses(JArray addresses) =>
            addresses?.Select(ConvertAddress).ToList();

        private Address ConvertAddress(JToken addressToken)
        {
            // The token is written back to JSON text and read as a flat string-to-string
            // dictionary, so the lookups below use the default ordinal, case-sensitive key match:
            // "postcode" would not find "Postcode".
            var addressFields = JsonConvert.DeserializeObject<Dictionary<string, string>>(addressToken.ToString());

            var address = new Address
            {
                AddressLine1 = GetFieldSafely(JsonKeyAddressLineOne, addressFields),
                AddressLine2 = GetFieldSafely(JsonKeyAddressLineTwo, addressFields),
                AddressLine3 = GetFieldSafely(JsonKeyAddressLineThree, addressFields),
                City = GetFieldSafely(JsonKeyPostalTownCity, addressFields),
                County = GetFieldSafely(JsonKeyRegion, addressFields),
                Postcode = GetFieldSafely(JsonKeyPostcode, addressFields)
            };
            return address;
        }

        /// <summary>
        /// TryGetValue leaves value as null when the key is missing, so an absent field becomes
        /// null and its bool result is not needed.
        /// </summary>
        private string GetFieldSafely(string fieldKey, IDictionary<string, string> addressFields)
        {
            addressFields.TryGetValue(fieldKey, out var value);
            return value;
        }
    }
}
