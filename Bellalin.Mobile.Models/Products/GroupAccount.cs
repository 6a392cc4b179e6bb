/*
 * Describes a group account as a synchronized item: its number, type and display name, the policy
 * numbers it groups, an optional valuation, the host system and the workplace.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Products
{
    [ExcludeFromCodeCoverage]
    public class GroupAccount : SynchronizedItem
    {
        public string AccountNumber { get; set; }

        public GroupAccountType AccountType { get; set; }

        public string DisplayName { get; set; }

        public IList<String> PolicyNumbers { get; set; }

        public Decimal? Valuation { get; set; }

        public string HostSystem { get; set; }

        public Workplace Workplace { get; set; }
    }
}
