/*
 * Builds the current-year contributions card of the pension snapshot. The constructors inflate its
 * layout, look up the animation element and the header label, and hand the label to the
 * SlideInFromRight extension. SetUp must then be called with the view model: it sizes, attaches
 * and starts the animation, and binds the CurrentYearContributionsHeader pair to the label so the
 * header follows later changes to that property.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions.Snapshot;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension.Snapshot
{
    public class SnapshotContributionsChildView : ConstraintLayout
    {
        /// <summary>
        /// Both fields are looked up once from the inflated layout and never reassigned; they are
        /// null if the layout lacks the matching ids.
        /// </summary>
        private readonly ElementAnimation _elementAnimation;
        private readonly TextView _labelCurrentYearContributionsHeader;

        /// <summary>
        /// Chains to the full constructor with style attribute 0, so the view can be built in code
        /// with no attribute set.
        /// </summary>
        public SnapshotContributionsChildView(Context context, IAttributeSet attrs = null) : this(context, attrs, 0)
        {
        }

        public SnapshotContributionsChildView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            // Must run before the FindViewById calls below, which only find children that this
            // inflation attaches to the view.
            Inflate(context, Resource.Layout.snapshot_contributions_child_view, this);

            _elementAnimation = FindViewById<ElementAnimation>(Resource.Id.ElementAnimation);
            _labelCurrentYearContributionsHeader = FindViewById<TextView>(Resource.Id.LabelCurrentYearContributionsHeader);

            List<View> views = new List<View>
            {
                _labelCurrentYearContributionsHeader
            };
            views.SlideInFromRight(context);
        }

        public void SetUp(ISnapshotContributionsChildViewModel viewModel, IBinder binder, global::Android.App.Activity activity)
        {
            // The animation is sized from the activity, given its view model and then started, in
            // that order.
            _elementAnimation.SetGraphicSize(activity);
            _elementAnimation.Setup(viewModel.ElementAnimationViewModel);
            _elementAnimation.Start();

            binder.BindPropertyToAction(new PropertyToActionBindingDescription<ISnapshotContributionsChildViewModel, Tuple<string, string>>
            {
                Action = tuple =>
                {
                    // A null pair is ignored, so the label keeps whatever text it already shows.
                    if (tuple != null)
                    {
                        _labelCurrentYearContributionsHeader.Text = tuple.Item1;
                        // Runs after the text is set because it receives only the Item2 substring
                        // and the BrandPrimary colour resource, not the full text.
                        _labelCurrentYearContributionsHeader.SetSubstringTextColor(tuple.Item2, Resource.Color.BrandPrimary);
                    }
                },
                SourceObject = viewModel,
                SourcePropertyExpression = x => x.CurrentYearContributionsHeader
            });
        }
    }
}
