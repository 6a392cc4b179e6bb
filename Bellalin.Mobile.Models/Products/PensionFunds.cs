/*
 * Splits a pension's funds into non-protected-rights and former-protected-rights lists. Each list
 * has a stored total, not one summed here, and a flag records whether former protected rights
 * funds exist.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.Models.Products
{
    public class PensionFunds
    {
        public IList<PensionFund> NonProtectedRightsFunds { get; set; }

        public IList<PensionFund> FormerProtectedRightsFunds { get; set; }

        public decimal NonProtectedRightsFundTotal { get; set; }

        public decimal FormerProtectedRightsFundTotal { get; set; }

        public bool HasFormerProtectedRightsFunds { get; set; }
    }
}
