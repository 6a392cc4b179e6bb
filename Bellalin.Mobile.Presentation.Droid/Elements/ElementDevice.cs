/*
 * An Android custom view that inflates a device layout into itself, keeps references to its child
 * views, and fills them from a view model. Every constructor runs Initialize, so those references
 * exist before SetUp or SetMargins is called. SetUp writes the model and version text and shows or
 * hides an active pill; SetMargins sets margins on the inner container.
 */
using System;
using Android.Views;
using Android.Content;
using Android.Util;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Elements;
using AndroidX.Core.Content;
using Android.Graphics.Drawables;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementDevice : ConstraintLayout
    {
        private ConstraintLayout _layoutContainer;
        private TextView _labelModel;
        private TextView _labelVersion;
        private TextView _labelActiveIndicator;

        public ElementDevice(Context context) : base(context)
        {
            Initialize(context);
        }

        public ElementDevice(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public ElementDevice(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize(context);
        }

        public void SetUp(ElementDeviceViewModel viewModel)
        {
            _labelModel.Text = viewModel.Model;
            _labelVersion.Text = viewModel.Version;

            if (viewModel.IsActive)
            {
                // The cast requires the indicator's background in the layout to be a
                // GradientDrawable; any other drawable type throws here.
                GradientDrawable pillIndicatorDrawable = (GradientDrawable)_labelActiveIndicator.Background;
                pillIndicatorDrawable.SetColor(ContextCompat.GetColor(Context, Resource.Color.StatusSuccess));
                _labelActiveIndicator.Text = ElementStringResources.DevicePillActiveText;
                _labelActiveIndicator.Visibility = ViewStates.Visible;
            }
            else
            {
                // Gone removes the pill from layout so it takes no space; the active branch sets
                // colour and text again before showing it.
                _labelActiveIndicator.Visibility = ViewStates.Gone;
            }
        }

        public void SetMargins(ElementMargins margins)
        {
            // If the container's layout parameters do not support margins, this method changes
            // nothing.
            if (_layoutContainer.LayoutParameters is ViewGroup.MarginLayoutParams marginLayout)
            {
                marginLayout.TopMargin = margins.Top.GetValue();
                marginLayout.BottomMargin = margins.Bottom.GetValue();
                // Left and Right map to start and end, so the two swap sides in right-to-left
                // layouts.
                marginLayout.MarginStart = margins.Left.GetValue();
                marginLayout.MarginEnd = margins.Right.GetValue();
                // Assigning the parameters back requests a new layout so the new margins take
                // effect.
                _layoutContainer.LayoutParameters = marginLayout;
            }
        }

        private void Initialize(Context context)
        {
            // Passing this as the root attaches the inflated views as children, which lets the
            // FindViewById calls below find them.
            Inflate(context, Resource.Layout.element_device, this);

            _layoutContainer = FindViewById<ConstraintLayout>(Resource.Id.LayoutContainer);
            _labelModel = FindViewById<TextView>(Resource.Id.LabelModel);
            _labelVersion = FindViewById<TextView>(Resource.Id.LabelVersion);
            _labelActiveIndicator = FindViewById<TextView>(Resource.Id.LabelActiveIndicator);
        }
    }
}
