/*
 * RestServiceErrorMapper returns this for a SecureStorageException; its tag is the class name
 * without the suffix, "NotAuthenticated".
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Http.Errors
{
    [ExcludeFromCodeCoverage]
    public sealed class NotAuthenticatedServiceError : ServiceError
    {
        public override string ErrorTag => nameof(NotAuthenticatedServiceError).Replace(nameof(ServiceError), string.Empty);
    }
}
