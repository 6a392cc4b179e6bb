/*
 * Declares a factory that builds activation complete navigation data from the journey type and the
 * completion type.
 */
namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    public interface IMfaActivationCompleteNavigationDataFactory
    {
        MfaActivationCompleteNavigationData CreateMfaActivationCompleteNavigationData(MfaJourneyType journeyType,
                                                                                      MfaActivationCompletionType completionType);
    }
}
