/*
 * Binds a links element in a list by handing each view model to the stored view's SetUp; this is
 * the same view the base holder receives.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementLinksViewHolder : BaseViewHolder<ElementLinksViewModel>
    {
        private readonly ElementLinksView _elementLinksView;

        public ElementLinksViewHolder(ElementLinksView view) : base(view)
        {
            _elementLinksView = view;
        }

        public override void BindViewHolder(ElementLinksViewModel viewModel) => _elementLinksView.SetUp(viewModel);
    }
}
