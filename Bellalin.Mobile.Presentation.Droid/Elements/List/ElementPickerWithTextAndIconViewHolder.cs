/*
 * Binds a picker-with-text-and-icon element in a list. The constructor keeps the typed view it
 * gives the base holder, and each bind passes the view model to its SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class
        ElementPickerWithTextAndIconViewHolder : BaseViewHolder<ElementPickerWithTextAndIconViewModel>
    {
        private readonly ElementPickerWithTextAndIconView _elementPickerWithTextAndIconView;

        public ElementPickerWithTextAndIconViewHolder(ElementPickerWithTextAndIconView view) : base(view)
        {
            _elementPickerWithTextAndIconView = view;
        }

        public override void BindViewHolder(ElementPickerWithTextAndIconViewModel dataSource) =>
            _elementPickerWithTextAndIconView.SetUp(dataSource);
    }
}
