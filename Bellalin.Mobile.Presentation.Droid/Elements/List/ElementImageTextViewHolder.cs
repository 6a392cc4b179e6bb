/*
 * Binds an image-with-text element in a list. The stored view receives every bound view model
 * through SetUp, and the holder keeps no other state.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementImageTextViewHolder : BaseViewHolder<ElementImageTextViewModel>
    {
        private readonly ElementImageTextView _view;

        public ElementImageTextViewHolder(ElementImageTextView view) : base(view)
        {
            _view = view;
        }

        public override void BindViewHolder(ElementImageTextViewModel dataSource)
        {
            _view.SetUp(dataSource);
        }
    }
}
