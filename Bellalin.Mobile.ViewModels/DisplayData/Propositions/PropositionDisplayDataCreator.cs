using Bellalin.Mobile.Models.Propositions;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    /// <summary>
    /// Builds a proposition's card with the mapper the mapper factory gives for it, when the
    /// proposition's eligibility calculator says the customer is eligible; null otherwise, and for a
    /// proposition without a calculator or a mapper.
    /// </summary>
    public class PropositionDisplayDataCreator : IPropositionDisplayDataCreator
    {
        private readonly IDisplayDataMapperFactory _displayDataMapperFactory;
        private readonly IPropositionEligibilityCalculatorFactory _eligibilityCalculatorFactory;

        public PropositionDisplayDataCreator(IDisplayDataMapperFactory displayDataMapperFactory,
            IPropositionEligibilityCalculatorFactory eligibilityCalculatorFactory)
        {
            _displayDataMapperFactory = displayDataMapperFactory;
            _eligibilityCalculatorFactory = eligibilityCalculatorFactory;
        }

        public PropositionDisplayData CreatePropositionDisplayData(PropositionType propositionType) =>
            _eligibilityCalculatorFactory.GetPropositionEligibilityCalculator(propositionType)?.IsEligible() == true
                ? _displayDataMapperFactory.GetPropositionDisplayDataMapper(propositionType)?.GetDisplayData()
                : null;
    }
}
