using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Models.Propositions;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    /// <summary>
    /// The propositions section's data: one carousel holding the card that the creator gives for
    /// each proposition (those the customer is eligible for), in the order of PropositionType; an
    /// empty list when there is none.
    /// </summary>
    public class PropositionDisplayDataFactory : IPropositionDisplayDataFactory
    {
        private readonly IPropositionDisplayDataCreator _displayDataCreator;

        public PropositionDisplayDataFactory(IPropositionDisplayDataCreator displayDataCreator)
        {
            _displayDataCreator = displayDataCreator;
        }

        public IList<BaseDisplayData> GetDisplayData()
        {
            var cards = Enum.GetValues(typeof(PropositionType)).Cast<PropositionType>().Distinct()
                .Select(type => _displayDataCreator.CreatePropositionDisplayData(type))
                .Where(card => card != null)
                .ToList();

            return cards.Any()
                ? new List<BaseDisplayData> { new PropositionCarouselDisplayData { ChildDisplayData = cards } }
                : new List<BaseDisplayData>();
        }
    }
}
