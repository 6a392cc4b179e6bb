/*
 * Describes one excess on a policy as a text description and a decimal amount.
 */
using System;

namespace Bellalin.Mobile.Models.Products
{
    public class Excess
    {
        public String Description { get; set; }

        public Decimal Amount { get; set; }
    }
}
