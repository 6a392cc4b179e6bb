/*
 * Pairs a renewal amount with its payment frequency.
 */
using System;

namespace Bellalin.Mobile.Models.Products
{
    public class Renewal
    {
        public Decimal Value { get; set; }

        public Frequency PaymentFrequency { get; set; }
    }
}
