/*
 * Binds a picker element in a list by forwarding each view model to the SetUp of the view kept
 * from construction.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementPickerViewHolder : BaseViewHolder<ElementPickerViewModel>
    {
        private readonly ElementPickerView _elementPickerView;

        public ElementPickerViewHolder(ElementPickerView view) : base(view)
        {
            _elementPickerView = view;
        }

        public override void BindViewHolder(ElementPickerViewModel dataSource) => _elementPickerView.SetUp(dataSource);
    }
}
