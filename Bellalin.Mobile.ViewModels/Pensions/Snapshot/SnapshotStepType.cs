/*
 * Identifies the steps of the snapshot journey, numbered from 0 for Introduction to 20 for Post.
 */
namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public enum SnapshotStepType
    {
        Introduction,
        Overview,
        Contributions,
        Funds,
        Investments,
        RetirementAge,
        FundPotential,
        IncomePotential,
        Advice,
        ExploreMore,
        NotConfigured,
        Bulk,
        Choice,
        Collect,
        Incorporate,
        Illuminate,
        Calculate,
        Evaluate,
        Absorb,
        Spotlight,
        Post,
        /// <summary>
        /// This is an alias for Introduction with value 0, so a switch cannot list both names as
        /// separate cases.
        /// </summary>
        Initial = Introduction,
    }
}
