/*
 * Binds a confirmable-text element in a list. The Context given at construction is stored next to
 * the view and reused on each bind, where both it and the view model go to the view's SetUp.
 */
using Android.Content;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class
        ElementConfirmableTextViewHolder : BaseViewHolder<ElementConfirmableTextViewModel>
    {
        private readonly ElementConfirmableTextView _elementConfirmableTextView;
        private readonly Context _context;

        public ElementConfirmableTextViewHolder(ElementConfirmableTextView view, Context context) :
            base(view)
        {
            _elementConfirmableTextView = view;
            _context = context;
        }

        public override void BindViewHolder(ElementConfirmableTextViewModel viewModel) =>
            _elementConfirmableTextView.SetUp(_context, viewModel);
    }
}
