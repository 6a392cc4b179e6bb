/*
 * Plain data holder that wraps a single UserRegistrationError and is excluded from code coverage.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.User;

namespace Bellalin.Mobile.Behaviors.Authentication.Registration
{
    [ExcludeFromCodeCoverage]
    public sealed class RegisterUserResult
    {
        public UserRegistrationError UserRegistrationError { get; set; }
    }
}
