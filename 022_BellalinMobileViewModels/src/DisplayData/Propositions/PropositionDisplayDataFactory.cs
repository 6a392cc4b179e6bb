using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Models.Propositions;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    /// <summary>
    /// The propositions section's data: one carousel holding a card for each proposition the
    /// customer is eligible for, in the order of PropositionType; an empty list when there is none.
    /// </summary>
    public class PropositionDisplayDataFactory : IPropositionDisplayDataFactory
    {
        private readonly IPropositionEligibilityCalculatorFactory _eligibilityCalculatorFactory;
        private readonly IPropositionDisplayDataCreator _displayDataCreator;

        public PropositionDisplayDataFactory(IPropositionEligibilityCalculatorFactory eligibilityCalculatorFactory,
            IPropositionDisplayDataCreator displayDataCreator)
        {
            _eligibilityCalculatorFactory = eligibilityCalculatorFactory;
            _displayDataCreator = displayDataCreator;
        }

        public IList<BaseDisplayData> GetDisplayData()
        {
            var cards = Enum.GetValues(typeof(PropositionType)).Cast<PropositionType>().Distinct()
                .Where(type => type != PropositionType.Unknown)
                .Where(type => _eligibilityCalculatorFactory.GetPropositionEligibilityCalculator(type)?.IsEligible() == true)
                .Select(type => _displayDataCreator.CreatePropositionDisplayData(type))
                .Where(card => card != null)
                .ToList();

            return cards.Any()
                ? new List<BaseDisplayData> { new PropositionCarouselDisplayData { ChildDisplayData = cards } }
                : new List<BaseDisplayData>();
        }
    }
}
