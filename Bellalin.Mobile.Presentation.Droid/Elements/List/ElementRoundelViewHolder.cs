/*
 * Binds a roundel element in a list. The stored typed view is the same view given to the base
 * holder, and it receives every bound view model through its SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementRoundelViewHolder : BaseViewHolder<ElementRoundelViewModel>
    {
        private readonly ElementRoundelView _elementRoundelView;

        public ElementRoundelViewHolder(ElementRoundelView view) : base(view)
        {
            _elementRoundelView = view;
        }

        public override void BindViewHolder(ElementRoundelViewModel dataSource) => _elementRoundelView.SetUp(dataSource);
    }
}
