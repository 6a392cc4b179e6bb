/*
 * Immutable holder for the status that EmailValidationResponseMapper derives from an HTTP code,
 * set once in the constructor.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Authentication;

namespace Bellalin.Mobile.Services.Authentication.Registration.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class EmailValidationResult
    {
        public EmailValidationStatus Status { get; }

        public EmailValidationResult(EmailValidationStatus status)
        {
            Status = status;
        }
    }
}
