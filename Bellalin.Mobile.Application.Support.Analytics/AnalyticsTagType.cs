/*
 * Kinds of analytics tag: unknown, app state change or user action.
 */
namespace Bellalin.Mobile.Application.Support.Analytics
{
    public enum AnalyticsTagType
    {
        Unknown,
        AppStateChange,
        UserAction
    }
}
