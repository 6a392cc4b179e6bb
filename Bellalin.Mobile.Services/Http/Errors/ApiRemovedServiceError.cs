/*
 * Returned by RestServiceErrorMapper for an ApiRemovedException; stripping the ServiceError suffix
 * from the class name gives the tag "ApiRemoved".
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Http.Errors
{
    [ExcludeFromCodeCoverage]
    public sealed class ApiRemovedServiceError : ServiceError
    {
        public override string ErrorTag => nameof(ApiRemovedServiceError).Replace(nameof(ServiceError), string.Empty);
    }
}
