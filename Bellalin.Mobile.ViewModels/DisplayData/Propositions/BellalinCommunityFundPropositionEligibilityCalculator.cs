namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    /// <summary>
    /// The community fund card is offered to every customer.
    /// </summary>
    public class BellalinCommunityFundPropositionEligibilityCalculator : IPropositionEligibilityCalculator
    {
        public bool IsEligible() => true;
    }
}
