/*
 * Binds an undo element in a list by passing each view model to the SetUp of the view kept from
 * construction.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementUndoViewHolder : BaseViewHolder<ElementUndoViewModel>
    {
        private readonly ElementUndoView _elementUndoView;

        public ElementUndoViewHolder(ElementUndoView view) : base(view)
        {
            _elementUndoView = view;
        }

        public override void BindViewHolder(ElementUndoViewModel dataSource) => _elementUndoView.SetUp(dataSource);
    }
}
