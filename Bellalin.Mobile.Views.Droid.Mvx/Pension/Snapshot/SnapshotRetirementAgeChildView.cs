/*
 * Builds the retirement-age card of the pension snapshot. The constructors inflate the layout,
 * find the animation element and the header label, and hand the label to SlideInFromRight. SetUp
 * sizes, attaches and starts the animation, then binds the CurrentRetirementAgeHeader pair to the
 * header through SetUpHeader, so the label follows later changes to that property.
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
    public class SnapshotRetirementAgeChildView : ConstraintLayout
    {
        private readonly ElementAnimation _elementAnimation;
        /// <summary>
        /// Looked up once from the inflated layout; it is null if the layout lacks the matching id.
        /// </summary>
        private readonly TextView _labelCurrentRetirementAgeHeader;

        public SnapshotRetirementAgeChildView(Context context, IAttributeSet attrs = null) : this(context, attrs, 0)
        {
        }

        public SnapshotRetirementAgeChildView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            // Must run before the lookups below, which only find children attached by this
            // inflation.
            Inflate(context, Resource.Layout.snapshot_retirement_age_child_view, this);

            _elementAnimation = FindViewById<ElementAnimation>(Resource.Id.ElementAnimation);
            _labelCurrentRetirementAgeHeader = FindViewById<TextView>(Resource.Id.LabelCurrentRetirementAgeHeader);

            List<View> views = new List<View>
            {
                _labelCurrentRetirementAgeHeader
            };
            views.SlideInFromRight(context);
        }

        public void SetUp(ISnapshotRetirementAgeChildViewModel viewModel, IBinder binder, IBindingBuilder bindingBuilder, global::Android.App.Activity activity)
        {
            // The animation is sized from the activity, given its view model and then started, in
            // that order.
            _elementAnimation.SetGraphicSize(activity);
            _elementAnimation.Setup(viewModel.ElementAnimationViewModel);
            _elementAnimation.Start();
            
            // Each new value of the header pair runs SetUpHeader.
            binder.BindPropertyToAction(new PropertyToActionBindingDescription<ISnapshotRetirementAgeChildViewModel, Tuple<string, string>>
            {
                Action = SetUpHeader,
                SourceObject = viewModel,
                SourcePropertyExpression = x => x.CurrentRetirementAgeHeader
            });
        }

        /// <summary>
        /// A null pair is ignored, so the label keeps its text. Otherwise Item1 becomes the text,
        /// and Item2 is then passed with the BrandPrimary colour, since the call receives only the
        /// substring.
        /// </summary>
        private void SetUpHeader(Tuple<string, string> tuple)
        {
            if (tuple != null)
            {
                _labelCurrentRetirementAgeHeader.Text = tuple.Item1;
                _labelCurrentRetirementAgeHeader.SetSubstringTextColor(tuple.Item2, Resource.Color.BrandPrimary);
            }
        }
    }
}
