/*
 * Service error that exposes the BiometricStatus that caused it, set once in the constructor,
 * alongside the fixed tag "BiometricStatusError".
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Biometrics;

namespace Bellalin.Mobile.Services.Errors
{
    [ExcludeFromCodeCoverage]
    public sealed class BiometricStatusServiceError : ServiceError
    {
        public override string ErrorTag => "BiometricStatusError";
        public BiometricStatus Status { get; }

        public BiometricStatusServiceError(BiometricStatus status)
        {
            Status = status;
        }
    }
}
