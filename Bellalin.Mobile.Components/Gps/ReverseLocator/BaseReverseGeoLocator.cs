/*
 * Guards reverse geocoding before handing it to platform code. Both public lookups reject a null
 * location or a missing internet connection by throwing GeoComponentException, and otherwise
 * return the subclass's native lookup task unchanged.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Connectivity;
using Bellalin.Mobile.Models.Location;

namespace Bellalin.Mobile.Components.Gps.ReverseLocator
{
    public abstract class BaseReverseGeoLocator : IReverseGeoLocator
    {
        protected abstract Task<ReverseLookUpAddress> PerformNativeReverseLookup(Location location);
        protected abstract Task<ReverseLookUpAddress> PerformNativeReverseCountryLookup(Location location);

        private readonly IConnectionChecker _connectionChecker;

        protected BaseReverseGeoLocator(IConnectionChecker connectionChecker)
        {
            _connectionChecker = connectionChecker;
        }

        public Task<ReverseLookUpAddress> PerformReverseLookup(Location location)
        {
            CheckLocationAndConnection(location);

            return PerformNativeReverseLookup(location);
        }

        public Task<ReverseLookUpAddress> PerformReverseCountryLookup(Location location)
        {
            CheckLocationAndConnection(location);

            return PerformNativeReverseCountryLookup(location);
        }

        /// <summary>
        /// The checks throw synchronously, before any task exists, so callers get the exception at
        /// the call rather than when awaiting. The null check runs first, so a null location with
        /// no connection reports the null-location message.
        /// </summary>
        private void CheckLocationAndConnection(Location location)
        {
            if (location == null)
            {
                throw new GeoComponentException("Input location cannot be null.");
            }

            if (!_connectionChecker.IsConnected)
            {
                throw new GeoComponentException("No internet connection detected.");
            }
        }
    }
}
