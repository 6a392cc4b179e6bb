/*
 * Gives the base proposition mapper the It takes Bellalin card's type, title, description and
 * find-out-more button text. The command creator factory is handed to the base constructor
 * unchanged.
 */
using Bellalin.Mobile.Models.Propositions;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    public class ItTakesBellalinPropositionDisplayDataMapper : BasePropositionDisplayDataMapper
    {
        public ItTakesBellalinPropositionDisplayDataMapper(IPropositionDisplayDataCommandCreatorFactory commandCreatorFactory)
            : base(commandCreatorFactory)
        {
        }

        protected override PropositionType PropositionType => PropositionType.ItTakesBellalin;
        protected override string Title => PropositionStrings.TitleItTakesBellalin;
        protected override string Description => PropositionStrings.DescriptionItTakesBellalin;
        /// <summary>
        /// ImageName is not overridden here, so the card gets the base mapper's image name.
        /// </summary>
        protected override string CallToActionTitle => PropositionStrings.ButtonFindOutMore;
    }
}
