using Bellalin.Mobile.Models.Propositions;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    /// <summary>
    /// A proposition's card: its title, description, image and button text, and the proposition's
    /// onward journey as the tap command.
    /// </summary>
    public abstract class BasePropositionDisplayDataMapper : IPropositionDisplayDataMapper
    {
        private readonly IPropositionDisplayDataCommandCreatorFactory _commandCreatorFactory;

        protected BasePropositionDisplayDataMapper(IPropositionDisplayDataCommandCreatorFactory commandCreatorFactory)
        {
            _commandCreatorFactory = commandCreatorFactory;
        }

        protected abstract PropositionType PropositionType { get; }
        protected abstract string Title { get; }
        protected abstract string Description { get; }
        protected abstract string CallToActionTitle { get; }

        /// <summary>
        /// Name of the card's image; null for a card without one.
        /// </summary>
        protected virtual string ImageName => null;

        public PropositionDisplayData GetDisplayData()
        {
            return new PropositionDisplayData
            {
                Title = Title,
                Description = Description,
                ImageData = ImageName != null ? new ImageData(ImageSource.Resource, ImageName) : null,
                CallToActionTitle = CallToActionTitle,
                DisplayDataTappedCommand = _commandCreatorFactory.GetPropositionDisplayDataCommandCreator(PropositionType)
                    ?.CreatePropositionOnwardJourneyCommand()
            };
        }
    }
}
