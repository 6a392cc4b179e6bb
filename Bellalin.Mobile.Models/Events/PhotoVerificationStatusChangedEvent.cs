/*
 * Carries a PhotoVerificationStatus value, which the constructor sets once and which stays
 * read-only afterwards.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Verification;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class PhotoVerificationStatusChangedEvent
    {
        public PhotoVerificationStatus Status { get; }
        
        public PhotoVerificationStatusChangedEvent(PhotoVerificationStatus status) => Status = status;
    }
}
