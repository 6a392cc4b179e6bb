/*
 * Holds the JSON media type string for request content.
 */
namespace Bellalin.Mobile.Services.Support.Http.Request
{
    public static class RequestContentType
    {
        public const string Json = "application/json";
    }
}
