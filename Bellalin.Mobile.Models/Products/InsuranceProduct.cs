/*
 * Adds to the base product an optional start date, an optional last date of cover and a regular
 * premium.
 */
using System;

namespace Bellalin.Mobile.Models.Products
{
    public class InsuranceProduct : Product
    {
        public DateTime? StartDate { get; set; }

        public DateTime? LastDateOfCover { get; set; }

        public RegularPremium Premium { get; set; }
    }
}
