using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Behaviors.Pensions
{
    /// <summary>
    /// This model represents the collection of the customer policies used to verify if the policy is eligible
    /// to display Pension Snapshot
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class SnapshotEligiblePolicies
    {
        /// <summary>
        /// Starts as an empty list, never null, after construction.
        /// </summary>
        public IList<SnapshotEligiblePolicy> PoliciesEligibleForSnapshot { get; set; }

        public SnapshotEligiblePolicies()
        {
            PoliciesEligibleForSnapshot = new List<SnapshotEligiblePolicy>();
        }
    }
}
