/*
 * Binds a check-box element in a list. The constructor keeps the typed view it also passes to the
 * base holder, and each bind hands the view model to that view's SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementCheckBoxViewHolder : BaseViewHolder<ElementCheckBoxViewModel>
    {
        private readonly ElementCheckBoxView _elementCheckBoxView;

        public ElementCheckBoxViewHolder(ElementCheckBoxView view) : base(view)
        {
            _elementCheckBoxView = view;
        }

        public override void BindViewHolder(ElementCheckBoxViewModel dataSource) => _elementCheckBoxView.SetUp(dataSource);
    }
}
