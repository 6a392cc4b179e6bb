/*
 * Shows one text label whose alignment, style and bold sections come from a view model, with
 * optional margins on the label itself.
 */
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Models;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementTextView : FrameLayout
    {
        private ElementTextViewModel _viewModel;
        private readonly TextView _label;

        public ElementTextView(Context context) : this(context, null) { }
        public ElementTextView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public ElementTextView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }
        public ElementTextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            // Inflated in the constructor, so _label exists before SetUp or SetMargins is called.
            Inflate(context, Resource.Layout.element_text, this);
            _label = FindViewById<TextView>(Resource.Id.LabelText);
        }
        public void SetUp(ElementTextViewModel viewModel)
        {
            // Each SetUp call overwrites the alignment, style and text, so the view can be reused
            // with another view model. Style is applied before the text with bold sections is set.
            _viewModel = viewModel;
            _label.SetTextAlignment(_viewModel.Alignment);
            _label.SetStyle(viewModel.Style);
            _label.SetTextWithBoldSections(viewModel.Text, viewModel.BoldTextList);
        }

        [System.Obsolete("Please use SetUp method that doesn't require context.")]
        public void SetUp(Context context, ElementTextViewModel viewModel)
        {
            // The context argument is ignored; this forwards to the overload that takes only the
            // view model.
            SetUp(viewModel);
        }

        public void SetMargins(ElementMargins margins)
        {
            // Margins are applied only when the label's params are margin params; with other
            // params the call leaves the margins unchanged.
            if (_label.LayoutParameters is ViewGroup.MarginLayoutParams marginLayoutParameter)
            {
                marginLayoutParameter.TopMargin = margins.Top.GetValue();
                marginLayoutParameter.BottomMargin = margins.Bottom.GetValue();
                marginLayoutParameter.MarginStart = margins.Left.GetValue();
                marginLayoutParameter.MarginEnd = margins.Right.GetValue();
                _label.LayoutParameters = marginLayoutParameter;
            }
        }
    }
}
