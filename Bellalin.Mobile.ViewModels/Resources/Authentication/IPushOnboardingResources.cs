/*
 * Exposes five get-only strings. NotificationImageName is also a plain string, so nothing here
 * checks that it names an existing image.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    public interface IPushOnboardingResources
    {
        string NotificationImageName { get; }

        string NotificationsTitle { get; }

        string ViewDetailMessage { get; }

        string AllowNotifications { get; }

        string DontAllowNotifications { get; }
    }
}
