using System;

namespace Bellalin.Mobile.Models.Products
{
    /// <summary>
    /// Adds a renewal date and renewal premium to insurance products.
    /// </summary>
    public class RenewableInsuranceProduct : InsuranceProduct
    {
        public DateTime? RenewalDate { get; set; }

        public RegularPremium RenewalPremium { get; set; }

        public Tier Tier { get; set; }

        public string SubscriptionNumber { get; set; }

        /// <summary>
        /// Renewal holds a value and frequency, like RenewalPremium.
        /// </summary>
        public Renewal Renewal { get; set; }

        /// <summary>
        /// Determines whether this <see cref="Product"/> accepts an offer for automatic renewal or not.
        /// If <see langword="null"/>, then the supported type in this specific product has not been specified.
        /// </summary>
        public bool? AutoRenewalOptIn { get; set; }

        /// <summary>
        /// A Canary product on the premium tier.
        /// </summary>
        public bool IsPremiumCanaryVariant() => IsCanaryVariant() && Tier == Tier.Premium;

        /// <summary>
        /// A Canary product on any other tier, sold online.
        /// </summary>
        public bool IsOnlineCanaryVariant() => IsCanaryVariant() && Tier != Tier.Premium;
    }
}
