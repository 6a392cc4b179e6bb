/*
 * Immutable holder for one PensionSnapshotStatus, exposed under the name Error and set by the
 * constructor.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Pension;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class PensionSnapshotRetrievalErrorEvent
    {
        public PensionSnapshotStatus Error { get; }

        public PensionSnapshotRetrievalErrorEvent(PensionSnapshotStatus error)
        {
            Error = error;
        }
    }
}
