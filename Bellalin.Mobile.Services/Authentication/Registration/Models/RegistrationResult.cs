/*
 * Immutable outcome of a registration: the status plus an optional external reference, which stays
 * null when the caller omits it. UserRegistrationService logs Status to diagnostics when the
 * result has no error.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Authentication;

namespace Bellalin.Mobile.Services.Authentication.Registration.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class RegistrationResult
    {
        public RegistrationStatus Status { get; }

        public string ExternalReference { get; } 

        public RegistrationResult(RegistrationStatus status, string externalReference = null)
        {
            Status = status;
            ExternalReference = externalReference;
        }
    }
}
