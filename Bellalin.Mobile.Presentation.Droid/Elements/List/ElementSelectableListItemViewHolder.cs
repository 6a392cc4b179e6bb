/*
 * Binds a selectable list item in a list. The Context supplied at construction is stored beside
 * the view and reused on each bind, where it and the view model both go to the view's SetUp.
 */
using Android.Content;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementSelectableListItemViewHolder : BaseViewHolder<ElementSelectableListItemViewModel>
    {
        private readonly ElementSelectableListItemView _elementSelectableListItemView;
        private readonly Context _context;

        public ElementSelectableListItemViewHolder(ElementSelectableListItemView view, Context context) : base(view)
        {
            _elementSelectableListItemView = view;
            _context = context;
        }

        public override void BindViewHolder(ElementSelectableListItemViewModel viewModel) => _elementSelectableListItemView.SetUp(_context, viewModel);
    }
}
