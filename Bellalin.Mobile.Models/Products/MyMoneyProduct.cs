/*
 * Adds to the base product an optional start date and RetirementDateNpr.
 */
using System;

namespace Bellalin.Mobile.Models.Products
{
    public class MyMoneyProduct : Product
    {
        public DateTime? StartDate { get; set; }

        public DateTime? RetirementDateNpr { get; set; }
    }
}
