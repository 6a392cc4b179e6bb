/*
 * Strings for fast-track registration: the activation code prompt, information, label and hint;
 * buttons to continue, create an account or start the help journey; and identifier strings for the
 * labels, the input and the buttons.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    public interface IFastTrackRegistrationResources
    {
        string EnterActivationCode { get; }
        string ActivationCodeInfo { get; }
        string ActivationCode { get; }
        string ActivationCodeHint { get; }
        string Continue { get; }
        string NoActivationCode { get; }
        string CreateAccount { get; }
        string StartHelpJourney { get; }
        string LabelEnterActivationCodeIdentifier { get; }
        string LabelActivationCodeInfoIdentifier { get; }
        string LabelNoActivationCodeIdentifier { get; }
        string InputActivationCodeIdentifier { get; }
        string ButtonFastTrackRegisterIdentifier { get; }
        string ButtonRegisterIdentifier { get; }
        string ButtonStartHelpJourneyIdentifier { get; }
    }
}
