/*
 * Declares a factory that builds help navigation data for a journey type.
 */
namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    public interface IMfaHelpNavigationDataFactory
    {
        MfaHelpNavigationData CreateHelpNavigationData(MfaJourneyType journeyType);
    }
}
