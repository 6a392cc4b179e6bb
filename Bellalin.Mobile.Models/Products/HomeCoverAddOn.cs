/*
 * Describes an add-on within a home cover section, with its premium, insurance premium tax,
 * covered amount and the specified items it lists.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.Models.Products
{
    public class HomeCoverAddOn
    {
        public string Description { get; set; }

        public decimal PremiumAmount { get; set; }

        public decimal InsurancePremiumTax { get; set; }

        public decimal CoveredAmount { get; set; }

        public IList<SpecifiedItem> SpecifiedItems { get; set; }
    }
}
