/*
 * Supplies the push-notification onboarding text by forwarding each getter to
 * PushOnboardingStringsResources on every read. The image name is returned as a plain string, like
 * the text, with no check here.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    public class PushOnboardingResources : IPushOnboardingResources
    {
        public string NotificationImageName => PushOnboardingStringsResources.NotificationImageName;

        public string NotificationsTitle => PushOnboardingStringsResources.NotificationsTitle;

        public string ViewDetailMessage => PushOnboardingStringsResources.ViewDetailMessage;

        public string AllowNotifications => PushOnboardingStringsResources.AllowNotifications;

        public string DontAllowNotifications => PushOnboardingStringsResources.DontAllowNotifications;
    }
}
