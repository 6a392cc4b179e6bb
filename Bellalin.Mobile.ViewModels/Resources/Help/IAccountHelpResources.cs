/*
 * Exposes get-only help texts where each weekday or weekend label has a matching value member. The
 * pairing exists only by name, so the caller shows each label with its value.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Help
{
    public interface IAccountHelpResources
    {
        string Title { get; }

        string Description { get; }

        string ContactNumber { get; }

        string WeekDayLabel { get; }

        string WeekDayValue { get; }

        string WeekendSaturdayLabel { get; }

        string WeekendSaturdayValue { get; }

        string WeekendSundayLabel { get; }

        string WeekendSundayValue { get; }

        string ContactInfo { get; }
    }
}
