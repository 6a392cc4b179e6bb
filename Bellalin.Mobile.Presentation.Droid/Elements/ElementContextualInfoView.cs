/*
 * Shows a single label whose text is made clickable by the SetUpClickableTextView extension, using
 * the view model's text, command pair and bold text. Every constructor chains to the four-argument
 * one, which inflates the layout and finds the label once.
 */
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementContextualInfoView : FrameLayout
    {
        private readonly TextView _labelElementContextualInfoView;

        public ElementContextualInfoView(Context context) : this(context, null)
        {
        }

        public ElementContextualInfoView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementContextualInfoView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs,
            defStyleAttr, 0)
        {
        }

        public ElementContextualInfoView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) :
            base(
                context, attrs, defStyleAttr, defStyleRes)
        {
            // Inflates into this frame so the label lookup right after succeeds.
            Inflate(Context, Resource.Layout.element_contextual_info_view, this);
            _labelElementContextualInfoView =
                FindViewById<TextView>(Resource.Id.LabelElementContextualInfoView);
        }

        public void SetUp(ElementContextualInfoViewModel viewModel)
        {
            // Command is a pair whose first item is passed before its handler in the second;
            // BoldText marks the span to embolden.
            _labelElementContextualInfoView.SetUpClickableTextView(viewModel.Text, viewModel.Command.Item1,
                viewModel.Command.Item2, viewModel.BoldText);
        }
    }
}
