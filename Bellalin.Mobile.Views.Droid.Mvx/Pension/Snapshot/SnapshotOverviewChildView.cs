/*
 * Builds the overview card of the pension snapshot, with an animation, a fund-value header and a
 * disclaimer. The constructors inflate the layout, find the three views and hand both labels to
 * SlideInFromRight. SetUp sizes, attaches and starts the animation, binds the
 * PensionDurationAndFundValueHeader pair to the header through SetUpHeader, and sets the
 * disclaimer once from static strings.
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
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension.Snapshot
{
    public class SnapshotOverviewChildView : ConstraintLayout
    {
        private readonly ElementAnimation _elementAnimation;
        private readonly TextView _labelFundValueHeader;
        private readonly TextView _labelDisclaimer;

        public SnapshotOverviewChildView(Context context, IAttributeSet attrs = null) : this(context, attrs, 0)
        {
        }

        public SnapshotOverviewChildView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context,
            attrs, defStyleAttr)
        {
            // Must run before the lookups below, which only find children attached by this
            // inflation.
            Inflate(context, Resource.Layout.snapshot_overview_child_view, this);

            _elementAnimation = FindViewById<ElementAnimation>(Resource.Id.ElementAnimation);
            _labelFundValueHeader = FindViewById<TextView>(Resource.Id.LabelFundValueHeader);
            _labelDisclaimer = FindViewById<TextView>(Resource.Id.LabelDisclaimer);

            List<View> views = new List<View>
            {
                _labelFundValueHeader,
                _labelDisclaimer
            };
            // Uses the view's Context property, which holds the same context that was passed to
            // the base constructor.
            views.SlideInFromRight(Context);
        }

        public void SetUp(ISnapshotOverviewChildViewModel viewModel, IBinder binder,
            global::Android.App.Activity activity)
        {
            _elementAnimation.SetGraphicSize(activity);
            _elementAnimation.Setup(viewModel.ElementAnimationViewModel);
            _elementAnimation.Start();
            // Each new value of the header pair runs SetUpHeader.
            binder.BindPropertyToAction(new PropertyToActionBindingDescription<ISnapshotOverviewChildViewModel, Tuple<string, string>>
            {
                Action = SetUpHeader,
                SourceObject = viewModel,
                SourcePropertyExpression = x => x.PensionDurationAndFundValueHeader
            });

            // Static text set once; unlike the header it is not bound.
            _labelDisclaimer.Text = SnapshotStrings.Disclaimer;
        }

        /// <summary>
        /// A null pair is ignored. Otherwise Item1 becomes the text and Item2 is then passed with
        /// the BrandPrimary colour.
        /// </summary>
        private void SetUpHeader(Tuple<string, string> tuple)
        {
            if (tuple != null)
            {
                _labelFundValueHeader.Text = tuple.Item1;
                _labelFundValueHeader.SetSubstringTextColor(tuple.Item2, Resource.Color.BrandPrimary);
            }
        }
    }
}
