/*
 * Supplies the One Bellalin card's type, title, description and activate button text to the base
 * proposition mapper, passing the command creator factory on unchanged. There is no image name
 * override.
 */
using Bellalin.Mobile.Models.Propositions;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    public class OneBellalinPropositionDisplayDataMapper : BasePropositionDisplayDataMapper
    {
        public OneBellalinPropositionDisplayDataMapper(IPropositionDisplayDataCommandCreatorFactory commandCreatorFactory)
            : base(commandCreatorFactory)
        {
        }

        /// <summary>
        /// This is the key shared with the eligibility factory, whose calculator for it returns
        /// true.
        /// </summary>
        protected override PropositionType PropositionType => PropositionType.OneBellalin;
        protected override string Title => PropositionStrings.TitleOneBellalin;
        protected override string Description => PropositionStrings.DescriptionOneBellalin;
        protected override string CallToActionTitle => PropositionStrings.ButtonActivate;
    }
}
