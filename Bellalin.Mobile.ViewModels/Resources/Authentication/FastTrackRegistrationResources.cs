/*
 * Supplies the activation-code registration screen's visible text and the identifier strings for
 * its labels, input and buttons through IFastTrackRegistrationResources. Every getter forwards to
 * FastTrackRegistrationStringsResources on each read, except Continue, which reads
 * CommonStrings.Continue, the same member DpaUnlockResources uses.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    public class FastTrackRegistrationResources : IFastTrackRegistrationResources
    {
        public string EnterActivationCode => FastTrackRegistrationStringsResources.EnterActivationCode;

        public string ActivationCodeInfo => FastTrackRegistrationStringsResources.ActivationCodeInfo;

        public string ActivationCode => FastTrackRegistrationStringsResources.ActivationCode;

        public string ActivationCodeHint => FastTrackRegistrationStringsResources.ActivationCodeHint;

        public string Continue => CommonStrings.Continue;

        public string NoActivationCode => FastTrackRegistrationStringsResources.NoActivationCode;

        public string CreateAccount => FastTrackRegistrationStringsResources.CreateAccount;

        public string StartHelpJourney => FastTrackRegistrationStringsResources.StartHelpJourney;

        /// <summary>
        /// The identifier members come from the same resource class as the visible text and are
        /// read the same way. Nothing here keeps them distinct from one another or from the display
        /// strings.
        /// </summary>
        public string LabelEnterActivationCodeIdentifier => FastTrackRegistrationStringsResources.LabelEnterActivationCodeIdentifier;

        public string LabelActivationCodeInfoIdentifier => FastTrackRegistrationStringsResources.LabelActivationCodeInfoIdentifier;

        public string LabelNoActivationCodeIdentifier => FastTrackRegistrationStringsResources.LabelNoActivationCodeIdentifier;

        public string InputActivationCodeIdentifier => FastTrackRegistrationStringsResources.InputActivationCodeIdentifier;

        public string ButtonFastTrackRegisterIdentifier => FastTrackRegistrationStringsResources.ButtonFastTrackRegisterIdentifier;

        public string ButtonRegisterIdentifier => FastTrackRegistrationStringsResources.ButtonRegisterIdentifier;

        public string ButtonStartHelpJourneyIdentifier => FastTrackRegistrationStringsResources.ButtonStartHelpJourneyIdentifier;
    }
}
