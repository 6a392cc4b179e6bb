/*
 * Extends the insurance product for protection cover with an optional sum assured, cover and
 * protection types, an indexation change basis, an optional end date and a trust flag.
 */
using System;

namespace Bellalin.Mobile.Models.Products
{
    public class ProtectionProduct : InsuranceProduct
    {
        public decimal? SumAssured { get; set; }

        public ProtectionCoverType CoverType { get; set; }

        public IndexationChangeBasis IndexationChangeBasis { get; set; }

        public ProtectionType ProtectionType { get; set; }

        public DateTime? EndDate { get; set; }

        public bool IsUnderTrust { get; set; }
    }
}
