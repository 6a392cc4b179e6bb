/*
 * Has no members, so the type itself is the whole message.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public class PensionSnapshotRetrievalSuccessEvent
    {
    }
}
