/*
 * Plain data holder for a guest-user creation result: two RegistrationStatus values and a refresh
 * token, excluded from code coverage.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Authentication;

namespace Bellalin.Mobile.Behaviors.Authentication.Registration
{
    [ExcludeFromCodeCoverage]
    public sealed class CreateGuestUserResult
    {
        public RegistrationStatus CreateStatus { get; set; }

        public RegistrationStatus ValidateStatus { get; set; }

        public string RefreshToken { get; set;}
    }
}
