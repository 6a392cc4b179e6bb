/*
 * Fallback that RestServiceErrorMapper returns when an exception's exact type is not in its table;
 * its tag is "Unknown".
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Errors
{
    [ExcludeFromCodeCoverage]
    public sealed class UnknownServiceError : ServiceError
    {
        public override string ErrorTag => "Unknown";
    }
}
