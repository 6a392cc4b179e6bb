/*
 * Supplies the Mid-life MOT card's type, title, description and download button text to the base
 * proposition mapper. Its eligibility calculator returns true, so the creator never leaves this
 * card out for eligibility.
 */
using Bellalin.Mobile.Models.Propositions;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    public class MidLifePropositionDisplayDataMapper : BasePropositionDisplayDataMapper
    {
        public MidLifePropositionDisplayDataMapper(IPropositionDisplayDataCommandCreatorFactory commandCreatorFactory)
            : base(commandCreatorFactory)
        {
        }

        protected override PropositionType PropositionType => PropositionType.MidLife;
        protected override string Title => PropositionStrings.TitleMidlifeMot;
        protected override string Description => PropositionStrings.DescriptionMidlifeMot;
        protected override string CallToActionTitle => PropositionStrings.DownloadNow;
    }
}
