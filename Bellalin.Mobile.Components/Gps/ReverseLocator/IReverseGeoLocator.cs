/*
 * Turns a location into an address, either in full or only down to its country.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Location;

namespace Bellalin.Mobile.Components.Gps.ReverseLocator
{
    public interface IReverseGeoLocator
    {
        Task<ReverseLookUpAddress> PerformReverseLookup(Location location);

        Task<ReverseLookUpAddress> PerformReverseCountryLookup(Location location);
    }
}
