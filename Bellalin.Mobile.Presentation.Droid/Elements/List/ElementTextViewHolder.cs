/*
 * Binds a text element in a list. The Context given at construction is kept, and on every bind it
 * is passed with the view model to the view's SetUp.
 */
using Android.Content;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementTextViewHolder : BaseViewHolder<ElementTextViewModel>
    {
        private readonly ElementTextView _elementTextView;
        private readonly Context _context;

        public ElementTextViewHolder(ElementTextView view, Context context) : base(view)
        {
            _elementTextView = view;
            _context = context;
        }

        public override void BindViewHolder(ElementTextViewModel viewModel) => _elementTextView.SetUp(_context, viewModel);
    }
}
