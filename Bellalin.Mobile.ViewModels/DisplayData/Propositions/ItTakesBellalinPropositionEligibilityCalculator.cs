namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    /// <summary>
    /// The It takes Bellalin card is offered to every customer.
    /// </summary>
    public class ItTakesBellalinPropositionEligibilityCalculator : IPropositionEligibilityCalculator
    {
        public bool IsEligible() => true;
    }
}
