/*
 * Binds an editable value element in a list. The typed view saved by the constructor gets each
 * bound view model through SetUp, and the holder keeps nothing else.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementEditableValueViewHolder : BaseViewHolder<ElementEditableValueViewModel>
    {
        private readonly ElementEditableValueView _elementEditableValueView;

        public ElementEditableValueViewHolder(ElementEditableValueView view) : base(view)
        {
            _elementEditableValueView = view;
        }

        public override void BindViewHolder(ElementEditableValueViewModel dataSource) => _elementEditableValueView.SetUp(dataSource);
    }
}
