/*
 * Returned for a TaskCanceledException or a ConnectionTimeOut connection failure; its tag is
 * "TimeOutError".
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Http.Errors
{
    [ExcludeFromCodeCoverage]
    public sealed class TimeOutServiceError : ServiceError
    {
        public override string ErrorTag => "TimeOutError";
    }
}
