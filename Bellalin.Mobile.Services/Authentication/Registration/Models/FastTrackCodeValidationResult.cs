/*
 * Immutable wrapper for the parsed code-check status, which is ResponseResultCouldNotBeParsed when
 * FastTrackCodeValidationResponseMapper cannot read the reply text.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.User;

namespace Bellalin.Mobile.Services.Authentication.Registration.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class FastTrackCodeValidationResult
    {
        public UserRegistrationCodeValidationStatus Status { get; }

        public FastTrackCodeValidationResult(UserRegistrationCodeValidationStatus status)
        {
            Status = status;
        }
    }
}
