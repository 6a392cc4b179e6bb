/*
 * Enumerates why response processing failed, with Unknown as the zero default.
 */
namespace Bellalin.Mobile.Services.Support.Http.Response
{
    public enum ResponseProcessorFailureReason
    {
        Unknown = 0,
        InvalidStatusCode = 1,
        MissingRequiredCookies = 2,
        MissingRequiredHeaders = 3
    }
}
