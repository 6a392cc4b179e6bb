using System.Net.Http;

namespace Bellalin.Mobile.Components.Http.Models
{
    /// <summary>
    /// Not all platforms (Android) support the PATCH verb by default.
    /// https://stackoverflow.com/a/48638839
    /// </summary>
    public static class HttpMethodType
    {
        /// <summary>
        /// Created once and shared, so every request reuses the same PATCH method object.
        /// </summary>
        public static HttpMethod Patch { get; } =  new HttpMethod("PATCH");
    }
}
