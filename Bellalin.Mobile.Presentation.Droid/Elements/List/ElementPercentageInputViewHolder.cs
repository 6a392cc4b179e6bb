/*
 * A list view holder that wraps an ElementPercentageInputView. Each bind hands the row's
 * ElementPercentageInputViewModel to that view's SetUp, and the view itself does all the
 * rendering.
 */
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List {
    public class ElementPercentageInputViewHolder : BaseViewHolder<ElementPercentageInputViewModel> {
        private readonly ElementPercentageInputView _elementPercentageInputView;

        public ElementPercentageInputViewHolder(ElementPercentageInputView view) : base(view) {
            _elementPercentageInputView = view;
        }

        public override void BindViewHolder(ElementPercentageInputViewModel dataSource) =>
            _elementPercentageInputView.SetUp(dataSource);
    }
}
