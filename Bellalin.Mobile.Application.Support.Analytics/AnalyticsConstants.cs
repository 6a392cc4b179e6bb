/*
 * Shared analytics string constants: the delimiter that joins multi-value attribute entries, plus
 * two dictionary keys.
 */
namespace Bellalin.Mobile.Application.Support.Analytics
{
    public static class AnalyticsConstants
    {
        public const string Delimiter = "|";
        public const string AnalyticsNameNavigationDataKey = "AnalyticsNameNavigationDataKey";
        public const string AnalyticsPensionProviderKey = "Platform";
    }
}
