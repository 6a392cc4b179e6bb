using Bellalin.Mobile.Models.Propositions;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    /// <summary>
    /// Builds a proposition's card with the mapper the mapper factory gives for it; null for a
    /// proposition without a mapper.
    /// </summary>
    public class PropositionDisplayDataCreator : IPropositionDisplayDataCreator
    {
        private readonly IDisplayDataMapperFactory _displayDataMapperFactory;

        public PropositionDisplayDataCreator(IDisplayDataMapperFactory displayDataMapperFactory)
        {
            _displayDataMapperFactory = displayDataMapperFactory;
        }

        public PropositionDisplayData CreatePropositionDisplayData(PropositionType propositionType) =>
            _displayDataMapperFactory.GetPropositionDisplayDataMapper(propositionType)?.GetDisplayData();
    }
}
