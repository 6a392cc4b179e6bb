/*
 * Draws a single divider view, inflated from a layout into this FrameLayout. The setters for
 * margins, color, height and alpha all act on that one inner view.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementDividerView : FrameLayout
    {
        private View _view;

        public ElementDividerView(Context context) : base(context)
        {
            Initialize(context);
        }

        public ElementDividerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public void SetMargins(ElementMargins margins)
        {
            // This is a direct cast, so it throws unless the inflated view's params are margin
            // params.
            var layoutParams = (ViewGroup.MarginLayoutParams)_view.LayoutParameters;

            layoutParams.TopMargin = margins.Top.GetValue();
            layoutParams.BottomMargin = margins.Bottom.GetValue();
            layoutParams.MarginStart = margins.Left.GetValue();
            layoutParams.MarginEnd = margins.Right.GetValue();

            _view.LayoutParameters = layoutParams;
        }

        public void SetDividerColor(Color dividerColor)
        {
            _view.SetBackgroundColor(dividerColor);
        }

        public void SetDividerHeight(int heightDp)
        {
            // convert Dp values to Pixels
            heightDp = (int)(heightDp * Context.Resources.DisplayMetrics.Density);
            _view.LayoutParameters.Height = heightDp;
        }

        public void SetDividerAlpha(int alpha)
        {
            // Acts on the current background drawable, so a background must already exist, for
            // example one set by SetDividerColor.
            _view.Background.SetAlpha(alpha);
        }

        private void Initialize(Context context)
        {
            // The layout is inflated with this view as root, so the divider becomes its child and
            // can be looked up right away.
            Inflate(context, Resource.Layout.element_divider, this);
            _view = FindViewById<View>(Resource.Id.ViewElementDivider);
        }
    }
}
