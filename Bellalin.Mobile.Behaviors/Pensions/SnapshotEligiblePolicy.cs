/*
 * Holds one policy's identifiers, which default to empty strings, while its workplace arrangement
 * code may be null.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Behaviors.Pensions
{
    [ExcludeFromCodeCoverage]
    public sealed class SnapshotEligiblePolicy
    {
        public string PolicyNumber { get; set; } = string.Empty;
        public string SecurePolicyNumber { get; set; } = string.Empty;
        public string? WorkplaceArrangementCode { get; set; }
    }
}
