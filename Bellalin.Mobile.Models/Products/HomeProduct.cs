/*
 * Extends the statable insurance product for home cover with a cover type, the risk address, and
 * lists of covers and add-ons.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.Models.Products
{
    public class HomeProduct : StatableInsuranceProduct
    {
        public HomeCoverType CoverType { get; set; }

        public Address RiskAddress { get; set; }

        public IList<HomeCover> Covers { get; set; }

        public IList<HomeAddOn> AddOns { get; set; }
    }
}
