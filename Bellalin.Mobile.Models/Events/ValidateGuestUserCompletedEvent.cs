/*
 * Carries the RegistrationStatus of a guest validation and, optionally, a refresh token. The token
 * defaults to null when only a status is passed.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Authentication;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class ValidateGuestUserCompletedEvent
    {
        public RegistrationStatus Status { get; }

        public string RefreshToken { get; }

        public ValidateGuestUserCompletedEvent(RegistrationStatus status, string refreshToken = null)
        {
            Status = status;
            RefreshToken = refreshToken;
        }
    }
}
