/*
 * Shows link-styled text with an optional leading icon, taken by name from the app's drawable
 * resources. The constructors chain to the four-argument one, which calls Initialize to inflate
 * the layout and find the label. SetUp makes the label clickable and sets the icon, and SetMargins
 * spaces the label.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementLinkWithIconView : FrameLayout
    {
        /// <summary>
        /// Not readonly because it is assigned in Initialize rather than directly in a constructor.
        /// </summary>
        private TextView _labelLinkWithIcon;

        public ElementLinkWithIconView(Context context) : this(context, null)
        {
        }

        public ElementLinkWithIconView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementLinkWithIconView(Context context, IAttributeSet attrs, int defStyleAttr)
            : this(context, attrs, defStyleAttr, 0)
        {
        }

        public ElementLinkWithIconView(Context context, IAttributeSet attrs, int defStyleAttr,
            int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize();
        }

        public void SetUp(ElementLinkWithIconViewModel viewModel)
        {
            // The view model's link action is wrapped in a NonMvvmCrossAsyncCommand so it can be
            // handed over as the command the clickable text runs.
            _labelLinkWithIcon.SetUpClickableTextView(
                viewModel.LinkText,
                viewModel.LinkText,
                new NonMvvmCrossAsyncCommand(viewModel.LinkAction));

            // If no drawable matches the icon name, the label keeps whatever compound drawables it
            // already had.
            if (Context.Resources.TryGetDrawableByName(Context, viewModel.Icon, out var drawableIcon))
            {
                // The icon goes in the left slot at its own intrinsic size, and the other three
                // slots are cleared.
                _labelLinkWithIcon.SetCompoundDrawablesWithIntrinsicBounds(drawableIcon, null, null, null);
            }
        }

        public void SetMargins(ElementMargins margins)
        {
            if (_labelLinkWithIcon.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();
                _labelLinkWithIcon.LayoutParameters = layoutParams;
            }
        }

        private void Initialize()
        {
            Inflate(Context, Resource.Layout.element_link_with_icon_view, this);

            _labelLinkWithIcon = FindViewById<TextView>(Resource.Id.LabelLinkWithIcon);
        }
    }
}
