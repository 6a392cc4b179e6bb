/*
 * Binds a text-with-leading-image element in a list. The view handed to the base holder is also
 * kept in a typed field, and each bind passes the view model to its SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class
        ElementTextWithLeadingImageViewHolder : BaseViewHolder<ElementTextWithLeadingImageViewModel>
    {
        private readonly ElementTextWithLeadingImageView _elementTextWithLeadingImageView;

        public ElementTextWithLeadingImageViewHolder(ElementTextWithLeadingImageView view) : base(view)
        {
            _elementTextWithLeadingImageView = view;
        }

        public override void BindViewHolder(ElementTextWithLeadingImageViewModel dataSource) => _elementTextWithLeadingImageView
            .SetUp(dataSource);
    }
}
