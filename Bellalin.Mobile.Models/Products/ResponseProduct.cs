/*
 * Adds a text cover type and an optional excess amount to the renewable insurance product.
 */
using System;

namespace Bellalin.Mobile.Models.Products
{
    public class ResponseProduct : RenewableInsuranceProduct
    {
        public String CoverType { get; set; }

        public Decimal? Excess { get; set; }
    }
}
