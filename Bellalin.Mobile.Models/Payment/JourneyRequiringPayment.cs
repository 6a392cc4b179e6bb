/*
 * Journeys needing payment, with Unknown as the zero default.
 */
namespace Bellalin.Mobile.Models.Payment
{
    public enum JourneyRequiringPayment
    {
        Unknown,
        PensionSinglePayment
    }
}
