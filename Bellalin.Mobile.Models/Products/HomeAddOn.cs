/*
 * Records one home insurance add-on with its description, premium and premium tax amounts.
 */
using System;

namespace Bellalin.Mobile.Models.Products
{
    public class HomeAddOn
    {
        public String Description { get; set; }

        public Decimal PremiumAmount { get; set; }

        public Decimal PremiumTaxAmount { get; set; }
    }
}
