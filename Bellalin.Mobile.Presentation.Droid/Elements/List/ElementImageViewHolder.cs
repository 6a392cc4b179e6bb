/*
 * Binds an image element in a list by passing each view model to the SetUp of the view kept from
 * construction.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementImageViewHolder : BaseViewHolder<ElementImageViewModel>
    {
        private readonly ElementImageView _elementImageView;

        public ElementImageViewHolder(ElementImageView view) : base(view)
        {
            _elementImageView = view;
        }

        public override void BindViewHolder(ElementImageViewModel dataSource) => _elementImageView.SetUp(dataSource);
    }
}
