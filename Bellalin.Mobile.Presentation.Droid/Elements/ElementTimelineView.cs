/*
 * Renders a progress bar with a label at each end from a timeline view model, and recolors the bar
 * and labels for the dark or callout style. The constructors chain into the four-argument one,
 * which inflates the layout and caches the bar and both labels. SetUp then fills them in, and it
 * can be called again to rebind the same view to another model.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using Bellalin.Mobile.Presentation.Elements;
using System;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementTimelineView : FrameLayout
    {
        private ElementTimelineViewModel _viewModel;
        private readonly ProgressBar _progressBarCard;
        private readonly TextView _labelProgressStart;
        private readonly TextView _labelProgressEnd;

        public ElementTimelineView(Context context) : this(context, null) { }
        public ElementTimelineView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public ElementTimelineView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }

        public ElementTimelineView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(context, Resource.Layout.element_timeline, this);

            _progressBarCard = FindViewById<ProgressBar>(Resource.Id.ProgressBarCard);
            _labelProgressStart = FindViewById<TextView>(Resource.Id.LabelProgressStart);
            _labelProgressEnd = FindViewById<TextView>(Resource.Id.LabelProgressEnd);
        }

        /// <summary>
        /// Kept for older callers. The context argument is ignored and the view's own Context is
        /// used instead.
        /// </summary>
        [Obsolete("Please use SetUp method that doesn't require context.")]
        public void SetUp(Context context, ElementTimelineViewModel viewModel)
            => SetUp(viewModel);

        public void SetUp(ElementTimelineViewModel viewModel)
        {
            _viewModel = viewModel;
            // All three children are made visible on every call, so children that the layout
            // starts hidden appear once SetUp runs.
            _progressBarCard.Visibility = ViewStates.Visible;
            // Progress is treated as a fraction scaled to a hundred, and the cast truncates toward
            // zero. For example, 0.457 becomes 45 and 0.999 becomes 99.
            _progressBarCard.Progress = (int)(_viewModel.Progress * 100);
            _labelProgressStart.Visibility = ViewStates.Visible;
            _labelProgressStart.Text = _viewModel.StartLabel;
            _labelProgressEnd.Visibility = ViewStates.Visible;
            _labelProgressEnd.Text = _viewModel.EndLabel;

            // Only Dark and Callout change the drawable and the text colors. Any other style keeps
            // whatever the layout, or an earlier SetUp on this same view, already set.
            switch (_viewModel.Style)
            {
                case TimelineStyle.Dark:
                    // If Context is null, the null-conditional yields null and the bar gets no
                    // progress drawable.
                    _progressBarCard.ProgressDrawable = Context?.GetDrawable(Resource.Drawable.progress_drawable_card_dark);
                    _labelProgressStart.SetTextColor(Color.White);
                    _labelProgressEnd.SetTextColor(Color.White);
                    break;
                case TimelineStyle.Callout:
                    _progressBarCard.ProgressDrawable = Context?.GetDrawable(Resource.Drawable.progress_drawable_card_light_variant);
                    _labelProgressStart.SetTextColor(new Color(ContextCompat.GetColor(this.Context, Resource.Color.Standard800)));
                    _labelProgressEnd.SetTextColor(new Color(ContextCompat.GetColor(this.Context, Resource.Color.Standard800)));
                    break;
                default:
                    break;
            }
        }
    }
}
