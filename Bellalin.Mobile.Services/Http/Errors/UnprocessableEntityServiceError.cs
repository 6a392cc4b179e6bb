/*
 * RestServiceErrorMapper's result for an UnprocessableEntityException; the class name minus its
 * suffix gives the tag "UnprocessableEntity".
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Http.Errors
{
    [ExcludeFromCodeCoverage]
    public sealed class UnprocessableEntityServiceError : ServiceError
    {
        public override string ErrorTag => nameof(UnprocessableEntityServiceError).Replace(nameof(ServiceError), string.Empty);
    }
}
