/*
 * Service error with the fixed tag "NotSupported"; it is the only error class here that is not
 * sealed.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Errors
{
    [ExcludeFromCodeCoverage]
    public class NotSupportedServiceError : ServiceError
    {
        public override string ErrorTag => "NotSupported";
    }
}
