/*
 * Binds a product premium element in a list. Each bind hands the view model to the SetUp of the
 * view stored when the holder was created.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class
        ElementProductPremiumViewHolder : BaseViewHolder<ElementProductPremiumViewModel>
    {
        private readonly ElementProductPremiumView _elementProductPremiumView;

        public ElementProductPremiumViewHolder(ElementProductPremiumView view) : base(view)
        {
            _elementProductPremiumView = view;
        }

        public override void BindViewHolder(ElementProductPremiumViewModel dataSource) => _elementProductPremiumView.SetUp(dataSource);
    }
}
