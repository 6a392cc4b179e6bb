/*
 * Counts whole calendar days between a reference time and a product's last cover date or renewal
 * date. Only the date parts are compared, so time of day never matters, and a negative result
 * means the dates lie the other way round.
 */
using Bellalin.Mobile.Models.Products;
using System;
using Bellalin.Mobile.Application.Support.Extensions;

namespace Bellalin.Mobile.Application.Support.Calculator
{
    public static class InsuranceIntervalCalculator
    {
        /// <summary>
        /// Two days after the last day of cover gives 2; DaysToExpiry is the same difference with
        /// the sign reversed.
        /// </summary>
        public static int DaysLapsed(InsuranceProduct product, DateTime referenceTime) => (int) (referenceTime.Date - product.LastDateOfCover.GetDateTime().Date).TotalDays;

        public static int DaysToExpiry(InsuranceProduct product, DateTime referenceTime) => (int) (product.LastDateOfCover.GetDateTime().Date - referenceTime.Date).TotalDays;

        public static int DaysToRenewal(RenewableInsuranceProduct product, DateTime referenceTime) => (int) (product.RenewalDate.GetDateTime().Date - referenceTime.Date).TotalDays;
    }
}
