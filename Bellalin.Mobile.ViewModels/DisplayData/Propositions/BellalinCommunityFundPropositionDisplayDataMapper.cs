/*
 * Fills in the base card mapper with the community fund proposition's type, strings and image
 * name; the base builds the card from them and picks the tap command by the proposition type.
 */
using Bellalin.Mobile.Models.Propositions;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    public class BellalinCommunityFundPropositionDisplayDataMapper : BasePropositionDisplayDataMapper
    {
        public BellalinCommunityFundPropositionDisplayDataMapper(IPropositionDisplayDataCommandCreatorFactory commandCreatorFactory)
            : base(commandCreatorFactory)
        {
        }

        protected override PropositionType PropositionType => PropositionType.BellalinCommunityFund;
        protected override string Title => PropositionStrings.TitleBellalinCommunityFund;
        protected override string Description => PropositionStrings.DescriptionBellalinCommunityFund;
        protected override string CallToActionTitle => PropositionStrings.ButtonFindOutMore;
        /// <summary>
        /// Replaces the base default of null, so this card carries a resource image.
        /// </summary>
        protected override string ImageName => PropositionStrings.ImageBellalinCommunityFund;
    }
}
