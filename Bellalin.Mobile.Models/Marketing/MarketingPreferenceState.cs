/*
 * Preference states; OptIn and OptOut alias Yes and No.
 */
namespace Bellalin.Mobile.Models.Marketing
{
    public enum MarketingPreferenceState
    {
        Unknown,
        No,
        Yes,
        OptIn = Yes,
        OptOut = No
    }
}
