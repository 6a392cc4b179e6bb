/*
 * Proposition kinds defaulting to Unknown; Personalisation aliases Sherpa, value 6.
 */
namespace Bellalin.Mobile.Models.Propositions
{
    public enum PropositionType
    {
        Unknown,
        BellalinCommunityFund,
        BellalinPlusOtherCars,
        DayInsure,
        ItTakesBellalin,
        MidLife,
        Sherpa,
        OneBellalin,
        Personalisation = Sherpa
    }
}
