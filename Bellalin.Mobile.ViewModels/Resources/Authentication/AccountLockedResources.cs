/*
 * Gives the account-locked screen its twelve texts behind IAccountLockedResources, the pairing
 * made in Module.RegisterWithContainer. Every property is an expression-bodied getter that reads
 * AccountLockedStringResources on each access.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    public class AccountLockedResources : IAccountLockedResources
    {
        public string AccountLockedTitle => AccountLockedStringResources.AccountLockedTitle;
        public string AccountLockedHeader => AccountLockedStringResources.AccountLockedHeader;
        public string AccountLockedDescription => AccountLockedStringResources.AccountLockedDescription;
        /// <summary>
        /// The phone number is returned as display text like the rest; no formatting or dialling
        /// logic lives here.
        /// </summary>
        public string AccountLockedPhoneNumber => AccountLockedStringResources.AccountLockedPhoneNumber;
        public string AccountLockedMightBeRecordedText => AccountLockedStringResources.AccountLockedMightBeRecordedText;
        /// <summary>
        /// Weekday, Saturday and Sunday each come as a title and times pair, so adding a day means
        /// adding both properties.
        /// </summary>
        public string AccountLockedWeekdaysTitle => AccountLockedStringResources.AccountLockedWeekdaysTitle;
        public string AccountLockedWeekdaysTimes => AccountLockedStringResources.AccountLockedWeekdaysTimes;
        public string AccountLockedSaturdayTitle => AccountLockedStringResources.AccountLockedSaturdayTitle;
        public string AccountLockedSaturdayTimes => AccountLockedStringResources.AccountLockedSaturdayTimes;
        public string AccountLockedSundayTitle => AccountLockedStringResources.AccountLockedSundayTitle;
        public string AccountLockedSundayTimes => AccountLockedStringResources.AccountLockedSundayTimes;
        public string LogoutTitle => AccountLockedStringResources.LogoutTitle;
    }
}
