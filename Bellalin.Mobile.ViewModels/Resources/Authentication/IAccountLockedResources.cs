/*
 * Text for the account locked screen: title, header, description, a phone number and a recording
 * notice, opening-hours titles and times for weekdays, Saturday and Sunday, and a logout title.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    public interface IAccountLockedResources
    {
        string AccountLockedTitle { get; }
        string AccountLockedHeader { get; }
        string AccountLockedDescription { get; }
        string AccountLockedPhoneNumber { get; }
        string AccountLockedMightBeRecordedText { get; }
        string AccountLockedWeekdaysTitle { get; }
        string AccountLockedWeekdaysTimes { get; }
        string AccountLockedSaturdayTitle { get; }
        string AccountLockedSaturdayTimes { get; }
        string AccountLockedSundayTitle { get; }
        string AccountLockedSundayTimes { get; }
        string LogoutTitle { get; }
    }
}
