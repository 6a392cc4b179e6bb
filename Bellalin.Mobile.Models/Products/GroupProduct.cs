/*
 * Extends the base product for a group arrangement with an optional valuation, account number,
 * system id, status and a personalized account name.
 */
using System;

namespace Bellalin.Mobile.Models.Products
{
    public class GroupProduct : Product
    {
        public Decimal? Valuation { get; set; }

        public String AccountNumber { get; set; }

        public string SystemId { get; set; }

        public GroupStatus Status { get; set; }

        public String PersonalizedAccountName { get; set; }
    }
}
