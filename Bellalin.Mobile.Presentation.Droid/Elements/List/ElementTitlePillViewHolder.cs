/*
 * Binds a title pill element in a list. The typed view kept at construction receives each bound
 * view model through SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementTitlePillViewHolder : BaseViewHolder<ElementTitlePillViewModel>
    {
        private readonly ElementTitlePillView _elementTitlePillView;

        public ElementTitlePillViewHolder(ElementTitlePillView view) : base(view)
        {
            _elementTitlePillView = view;
        }

        public override void BindViewHolder(ElementTitlePillViewModel dataSource) => _elementTitlePillView.SetUp(dataSource);
    }
}
