/*
 * Binds a divider element in a list. Each bind applies the view model's margins and a fixed
 * divider color.
 */
using Android.Content;
using Android.Graphics;
using AndroidX.Core.Content;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementDividerViewHolder : BaseViewHolder<ElementDividerViewModel>
    {
        private readonly ElementDividerView _elementDividerView;
        private readonly Context _context;

        public ElementDividerViewHolder(ElementDividerView view, Context context) : base(view)
        {
            _elementDividerView = view;
            _context = context;
        }

        public override void BindViewHolder(ElementDividerViewModel viewModel)
        {
            // When ElementMargins holds no value, GetValueOrDefault yields the type's default
            // instead of throwing.
            _elementDividerView.SetMargins(viewModel.ElementMargins.GetValueOrDefault());
            // The color comes from the DividerLight resource through the stored Context, not from
            // the view model, so every divider gets the same color; it is looked up again on each
            // bind.
            _elementDividerView.SetDividerColor(new Color(ContextCompat.GetColor(_context, Resource.Color.DividerLight)));
        }
    }
}
