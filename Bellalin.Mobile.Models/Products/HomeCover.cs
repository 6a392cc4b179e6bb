/*
 * Describes one cover section of a home policy: its cover type, covered amount, premium and
 * premium tax, the two Ncd text fields, and lists of add-ons and excesses.
 */
using System;
using System.Collections.Generic;

namespace Bellalin.Mobile.Models.Products
{
    public class HomeCover
    {
        public HomeCoverType CoverType { get; set; }

        public Decimal CoveredAmount { get; set; }

        public Decimal PremiumAmount { get; set; }

        public Decimal PremiumTaxAmount { get; set; }

        public String NcdCoverType { get; set; }

        public String NcdYearType { get; set; }

        public IList<HomeCoverAddOn> CoverAddOn { get; set; }

        public IList<Excess> Excesses { get; set; }
    }
}
