namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    /// <summary>
    /// The Mid-life MOT card is offered to every customer.
    /// </summary>
    public class MidLifePropositionEligibilityCalculator : IPropositionEligibilityCalculator
    {
        public bool IsEligible() => true;
    }
}
