/*
 * Describes one trusted device as immutable strings: its type and id, brand and name, operating
 * system and browser, location, time zone and last login time.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.TrustDevice
{
    [ExcludeFromCodeCoverage]
    public sealed class TrustedDevice
    {
        /// <summary>
        /// Eleven string parameters are taken by position, so swapping two of them still compiles
        /// but stores values in the wrong properties. Name arguments at call sites to avoid this.
        /// </summary>
        public TrustedDevice(string deviceType,
                             string trustedDeviceId,
                             string brandName,
                             string deviceName,
                             string os,
                             string browser,
                             string city,
                             string countryCode,
                             string continent,
                             string timezone,
                             string lastLoginTime)
        {
            DeviceType = deviceType;
            TrustedDeviceId = trustedDeviceId;
            BrandName = brandName;
            DeviceName = deviceName;
            Os = os;
            Browser = browser;
            City = city;
            CountryCode = countryCode;
            Continent = continent;
            Timezone = timezone;
            LastLoginTime = lastLoginTime;
        }

        public string DeviceType { get; }
        public string TrustedDeviceId { get; }
        public string BrandName { get; }
        public string DeviceName { get; }
        public string Os { get; }
        public string Browser { get; }
        public string City { get; }
        public string CountryCode { get; }
        public string Continent { get; }
        public string Timezone { get; }
        /// <summary>
        /// Kept as a string and not parsed here, so callers must parse it to order or compare
        /// times.
        /// </summary>
        public string LastLoginTime { get; }
    }
}
