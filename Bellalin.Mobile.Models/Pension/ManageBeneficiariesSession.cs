/*
 * Mutable state for managing beneficiaries. It holds the saved beneficiaries, the edited copies,
 * exit handling, and lookup lists for titles, relationships and countries.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Pension
{
    [ExcludeFromCodeCoverage]
    public sealed class ManageBeneficiariesSession
    {
        public Guid? PendingId { get; set; }
        public string SecurePolicyNumber { get; set; }
        public string ContactNumber { get; set; }
        public string ExitTappedTag { get; set; }
        public Action ExitConfirmedAction { get; set; }

        /// <summary>
        /// Each list starts empty rather than null, so callers can add to it or enumerate it
        /// without a null check unless they assign null.
        /// </summary>
        public IList<Beneficiaries> ExistingBeneficiariesData { get; set; }
            = new List<Beneficiaries>();

        public IList<ModifiedBeneficiary> ModifiedBeneficiariesData { get; set; }
            = new List<ModifiedBeneficiary>();

        public IList<string> Titles { get; set; } = new List<string>();

        public IList<string> Relationships { get; set; } = new List<string>();

        public IList<string> Countries { get; set; } = new List<string>();
    }
}
