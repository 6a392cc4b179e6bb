/*
 * Wraps an ElementBeneficiaryView in a typed holder. Each bind hands the new beneficiary view
 * model to the view's SetUp, so a recycled holder is redrawn for whichever item it now shows.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementBeneficiaryViewHolder : BaseViewHolder<ElementBeneficiaryViewModel>
    {
        private readonly ElementBeneficiaryView _elementBeneficiaryView;

        public ElementBeneficiaryViewHolder(ElementBeneficiaryView view) : base(view)
        {
            _elementBeneficiaryView = view;
        }

        public override void BindViewHolder(ElementBeneficiaryViewModel dataSource)
        {
            _elementBeneficiaryView.SetUp(dataSource);
        }
    }
}
