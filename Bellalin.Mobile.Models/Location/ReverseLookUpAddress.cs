/*
 * Mutable address holder with street name, post code and country name strings, each null until
 * set.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Location
{
    [ExcludeFromCodeCoverage]
    public class ReverseLookUpAddress
    {
        public string StreetName { get; set; }
        public string PostCode { get; set; }
        public string CountryName { get; set; }
    }
}
