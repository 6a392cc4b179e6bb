/*
 * Help policy user event kinds; an unset value defaults to CallUsTapped.
 */
namespace Bellalin.Mobile.ViewModels.Help
{
    public enum HelpPolicyEventType
    {
        CallUsTapped,
        GoToWebsiteTapped
    }
}
