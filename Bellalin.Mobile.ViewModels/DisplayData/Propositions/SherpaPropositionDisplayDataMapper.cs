/*
 * Supplies the Sherpa card's type, title, description, get-your-score button text and image name
 * to the base proposition mapper. The mapper takes the command creator factory through its
 * constructor.
 */
using Bellalin.Mobile.Models.Propositions;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    public class SherpaPropositionDisplayDataMapper : BasePropositionDisplayDataMapper
    {
        public SherpaPropositionDisplayDataMapper(IPropositionDisplayDataCommandCreatorFactory commandCreatorFactory)
            : base(commandCreatorFactory)
        {
        }

        /// <summary>
        /// The calculator for this key asks whether the stored customer is eligible for MyDrive.
        /// </summary>
        protected override PropositionType PropositionType => PropositionType.Sherpa;
        protected override string Title => PropositionStrings.TitleSherpa;
        protected override string Description => PropositionStrings.DescriptionSherpa;
        protected override string CallToActionTitle => PropositionStrings.GetYourScore;
        protected override string ImageName => PropositionStrings.ImageSherpa;
    }
}
