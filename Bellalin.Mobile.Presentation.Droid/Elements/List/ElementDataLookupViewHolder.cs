/*
 * Binds a data lookup element in a list by keeping its typed view and passing each bound view
 * model directly to that view's SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementDataLookupViewHolder : BaseViewHolder<ElementDataLookupViewModel>
    {
        private readonly ElementDataLookupView _elementDataLookupView;

        public ElementDataLookupViewHolder(ElementDataLookupView view) : base(view)
        {
            _elementDataLookupView = view;
        }

        public override void BindViewHolder(ElementDataLookupViewModel dataSource) => _elementDataLookupView.SetUp(dataSource);
    }
}
