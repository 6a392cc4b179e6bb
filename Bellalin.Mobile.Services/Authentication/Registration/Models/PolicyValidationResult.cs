/*
 * Immutable status holder: ValidatePolicy sets Valid directly on a 200 reply, and other replies
 * get their status from the response coordinator.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Authentication;

namespace Bellalin.Mobile.Services.Authentication.Registration.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class PolicyValidationResult
    {
        public PolicyValidationStatus Status { get; }

        public PolicyValidationResult(PolicyValidationStatus status)
        {
            Status = status;
        }
    }
}
