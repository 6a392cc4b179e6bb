/*
 * Supplies the account help page's title, description, contact number and contact info, plus a
 * label and value for weekdays, Saturday and Sunday, behind IAccountHelpResources, which Module
 * pairs with this class.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Help
{
    public class AccountHelpResources : IAccountHelpResources
    {
        /// <summary>
        /// Property names differ from the static ones they read: Title and Description map to
        /// PageTitle and PageDescription.
        /// </summary>
        public string Title
        {
            get { return AccountHelpStringResources.PageTitle; }
        }
        public string Description
        {
            get { return AccountHelpStringResources.PageDescription; }
        }
        public string ContactNumber
        {
            get { return AccountHelpStringResources.ContactNumber; }
        }

        public string WeekDayLabel
        {
            get { return AccountHelpStringResources.WeekDays; }
        }

        /// <summary>
        /// Each Value property reads the matching Availability string, so WeekDayValue comes from
        /// WeekDaysAvailability and pairs with WeekDayLabel.
        /// </summary>
        public string WeekDayValue
        {
            get { return AccountHelpStringResources.WeekDaysAvailability; }
        }

        public string WeekendSaturdayLabel
        {
            get { return AccountHelpStringResources.WeekendSaturday; }
        }

        public string WeekendSaturdayValue
        {
            get { return AccountHelpStringResources.WeekendSaturdayAvailability; }
        }

        public string WeekendSundayLabel
        {
            get { return AccountHelpStringResources.WeekendSunday; }
        }

        public string WeekendSundayValue
        {
            get { return AccountHelpStringResources.WeekendSundayAvailability; }
        }

        public string ContactInfo
        {
            get { return AccountHelpStringResources.ContactInfo; }
        }
    }
}
