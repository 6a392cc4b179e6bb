/*
 * Records the user's choices on notifications and biometric login.
 */
using System;
using Bellalin.Mobile;

namespace Bellalin.Mobile.Models
{
    public class UserDecisions
    {
        public bool NotificationsAccepted { get; set; }

        /// <summary>
        /// Still settable, but any use raises a compiler warning because of the Obsolete attribute.
        /// </summary>
        [Obsolete("Please do not use this property anymore, use BiometricsLoginPreference instead.")]
        public bool FingerprintEnabled { get; set; }
        public BiometricsLoginPreference BiometricsLoginPreference { get; set; }
    }
}
