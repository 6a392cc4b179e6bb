namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    /// <summary>
    /// The One Bellalin card is offered to every customer.
    /// </summary>
    public class OneBellalinPropositionEligibilityCalculator : IPropositionEligibilityCalculator
    {
        public bool IsEligible() => true;
    }
}
