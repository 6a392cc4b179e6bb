/*
 * Returned by RestServiceErrorMapper for a PortcullisDetectedException; removing the ServiceError
 * suffix gives the tag "PortcullisDetected".
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Http.Errors
{
    [ExcludeFromCodeCoverage]
    public sealed class PortcullisDetectedServiceError : ServiceError
    {
        public override string ErrorTag => nameof(PortcullisDetectedServiceError).Replace(nameof(ServiceError), string.Empty);
    }
}
