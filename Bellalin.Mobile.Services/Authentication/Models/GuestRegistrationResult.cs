using Bellalin.Mobile.Models.Authentication;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Result of an attempt made by the application to register a guest user
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class GuestRegistrationResult
    {
        /// <summary>
        /// The status of the registration.
        /// </summary>
        public RegistrationStatus RegistrationStatus { get; }

        /// <summary>
        /// Creates an instance of the <see cref="GuestRegistrationResult"/> using the provided <see cref="RegistrationStatus"/>.
        /// </summary>
        /// <param name="registrationStatus">The <see cref="RegistrationStatus"/> of the registration.</param>
        public GuestRegistrationResult(RegistrationStatus registrationStatus)
        {
            // The registration status cannot be changed after construction.
            RegistrationStatus = registrationStatus;
        }
    }
}
