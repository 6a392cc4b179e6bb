/*
 * Outcomes of a fast track registration submission; an unset value defaults to Unknown.
 */
namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public enum FastTrackRegistrationSubmissionStatus
    {
        Unknown,
        Submitted,
        MissingUserData,
        NonMatchingEmailSubmitted,
        PasswordAndEmailMatch
    }
}
