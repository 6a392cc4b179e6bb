/*
 * Fills the base proposition mapper's overridable members with the DayInsure card's type, title,
 * description, button text and image name. The command creator factory is only passed on to the
 * base constructor.
 */
using Bellalin.Mobile.Models.Propositions;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    public class DayInsurePropositionDisplayDataMapper : BasePropositionDisplayDataMapper
    {
        public DayInsurePropositionDisplayDataMapper(IPropositionDisplayDataCommandCreatorFactory commandCreatorFactory)
            : base(commandCreatorFactory)
        {
        }

        /// <summary>
        /// This is the same key under which the eligibility calculator factory finds the DayInsure
        /// calculator, which needs the customer to hold a motor product.
        /// </summary>
        protected override PropositionType PropositionType => PropositionType.DayInsure;
        protected override string Title => PropositionStrings.TitleDayInsure;
        protected override string Description => PropositionStrings.DescriptionDayInsure;
        protected override string CallToActionTitle => PropositionStrings.ButtonGetAQuote;
        protected override string ImageName => PropositionStrings.ImageDayInsure;
    }
}
