/*
 * Binds a links-with-leading-image element in a list. The view given to the base holder is kept in
 * a typed field, and every bind forwards the view model to that view's SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class
        ElementLinksWithLeadingImageViewHolder : BaseViewHolder<ElementLinksWithLeadingImageViewModel>
    {
        private readonly ElementLinksWithLeadingImageView _elementLinksWithLeadingImageViewView;

        public ElementLinksWithLeadingImageViewHolder(ElementLinksWithLeadingImageView view) : base(view)
        {
            _elementLinksWithLeadingImageViewView = view;
        }

        public override void BindViewHolder(ElementLinksWithLeadingImageViewModel viewModel) =>
            _elementLinksWithLeadingImageViewView.SetUp(viewModel);
    }
}
