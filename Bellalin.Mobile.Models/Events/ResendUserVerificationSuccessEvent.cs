/*
 * Declares nothing, so the type alone is the whole message.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class ResendUserVerificationSuccessEvent
    {
    }
}
