/*
 * Service error whose tag is its class name minus the ServiceError suffix, which gives
 * "ResourceLoadingFailed".
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Errors
{
    [ExcludeFromCodeCoverage]
    public sealed class ResourceLoadingFailedServiceError : ServiceError
    {
        public override string ErrorTag => nameof(ResourceLoadingFailedServiceError).Replace(nameof(ServiceError), string.Empty);
    }
}
