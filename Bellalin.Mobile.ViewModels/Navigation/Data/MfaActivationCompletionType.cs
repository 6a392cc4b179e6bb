/*
 * Activation outcome; an unset value defaults to UnknownError, the zero member, rather than to
 * Success.
 */
namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    public enum MfaActivationCompletionType
    {
        UnknownError,
        Success
    }
}
