/*
 * Three small enums; only Platform is serialized by Json.NET as its name string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Bellalin.Mobile.Models
{
    public enum PermissionGranted
    {
        Unknown,
        Yes,
        No
    }

    /// <summary>
    /// Also part of the key, with MobileApp, in AppStoreConstants.AppStoreUris.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum Platform
    {
        Unknown,
        Android,
        iOS,
        Windows
    }

    public enum SupportChannelType
    {
        Unknown,
        AsyncChat
    }
}
