/*
 * Immutable holder for a count of offered snapshots; the int is stored unchecked, so zero or
 * negative values pass through.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class PensionSnapshotListCompiledEvent
    {
        public int NumberOfSnapshotsOffered { get; }

        public PensionSnapshotListCompiledEvent(int numberOfSnapshotsOffered)
        {
            NumberOfSnapshotsOffered = numberOfSnapshotsOffered;
        }
    }
}
