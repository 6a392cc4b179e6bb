/*
 * Service error with the fixed tag "RealTimeConnectionError"; it carries no further data.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Http.Errors
{
    [ExcludeFromCodeCoverage]
    public sealed class RealTimeConnectionServiceError: ServiceError
    {
        public override string ErrorTag => "RealTimeConnectionError";
    }
}
