/*
 * Compound view for the advice step of a pension snapshot. The constructor inflates its layout
 * into itself, looks up the animation and two labels, and hands both labels to SlideInFromRight.
 * SetUp then sizes the animation, sets it up from the view model and starts it. It also writes the
 * fixed header text and binds the subheader text to the view model's Description.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Fragment.App;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions.Snapshot;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Bellalin.Mobile.Views.Droid.Mvx.Pension.Snapshot;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension.Snapshot
{
    public class SnapshotAdviceChildView : ConstraintLayout
    {
        private readonly ElementAnimation _elementAnimation;
        private readonly TextView _labelAdviceHeader;
        private readonly TextView _labelAdviceSubHeader;

        /// <summary>
        /// Passes a default style attribute of 0, so views created from XML and views created in
        /// code both go through the three-argument constructor.
        /// </summary>
        public SnapshotAdviceChildView(Context context, IAttributeSet attrs = null)
            : this(context, attrs, 0)
        {
        }

        public SnapshotAdviceChildView(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            Inflate(context, Resource.Layout.snapshot_advice_child_view, this);

            _elementAnimation = FindViewById<ElementAnimation>(Resource.Id.ElementAnimation);
            _labelAdviceHeader = FindViewById<TextView>(Resource.Id.LabelAdviceHeader);
            _labelAdviceSubHeader = FindViewById<TextView>(Resource.Id.LabelAdviceSubHeader);

            new List<View>
            {
                _labelAdviceHeader,
                _labelAdviceSubHeader
            }.SlideInFromRight(context);
        }

        public void SetUp(ISnapshotAdviceChildViewModel viewModel, FragmentActivity activity, IBindingBuilder bindingBuilder)
        {
            // The graphic size is set from the activity before Setup and Start, so the animation
            // is sized before it plays.
            _elementAnimation.SetGraphicSize(activity);
            _elementAnimation.Setup(viewModel.ElementAnimationViewModel);
            _elementAnimation.Start();

            _labelAdviceHeader.Text = SnapshotStrings.AdviceHeaderText;

            bindingBuilder.Using<TextView, ISnapshotAdviceChildViewModel>()
                .Bind(_labelAdviceSubHeader)
                .To(viewModel, vm=> vm.Description)
                .Apply();
        }
    }
}
