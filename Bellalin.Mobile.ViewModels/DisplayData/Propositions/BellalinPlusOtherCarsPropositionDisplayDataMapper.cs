/*
 * Supplies the BellalinPlus other cars proposition's type and strings to the base card mapper,
 * which builds the card and picks its tap command by that type.
 */
using Bellalin.Mobile.Models.Propositions;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    public class BellalinPlusOtherCarsPropositionDisplayDataMapper : BasePropositionDisplayDataMapper
    {
        public BellalinPlusOtherCarsPropositionDisplayDataMapper(IPropositionDisplayDataCommandCreatorFactory commandCreatorFactory)
            : base(commandCreatorFactory)
        {
        }

        protected override PropositionType PropositionType => PropositionType.BellalinPlusOtherCars;
        protected override string Title => PropositionStrings.TitleBellalinPlusOtherCars;
        protected override string Description => PropositionStrings.DescriptionBellalinPlusOtherCars;
        /// <summary>
        /// ImageName is left at the base default of null, so this card has no image data.
        /// </summary>
        protected override string CallToActionTitle => PropositionStrings.ButtonGetAQuote;
    }
}
