/*
 * Describes one add-on to a policy: its type and category, its yearly cost, an optional start and
 * end date, and whether it is included in the cover.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Products
{
    [ExcludeFromCodeCoverage]
    public sealed class AdditionalCover
    {
        [DataMember]
        public string AddOnType { get; set; }

        [DataMember]
        public string AddOnTypeCategory { get; set; }

        [DataMember]
        public decimal AddOnCostAnnual { get; set; }

        /// <summary>
        /// Both dates are nullable, so a missing start or end stays null rather than a default
        /// date.
        /// </summary>
        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }

        [DataMember]
        public bool IsIncludedInCover { get; set; }
    }
}
