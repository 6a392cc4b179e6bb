/*
 * Builds the investments card of the pension snapshot, with an animation, a header and a loss
 * disclaimer. The constructors inflate the layout, find the three views and hand both labels to
 * SlideInFromRight. SetUp sizes, attaches and starts the animation, then binds two view model
 * properties: CurrentYearInvestmentsHeader drives the header through SetUpHeader, and
 * LossDisclaimerText drives the disclaimer through SetUpDisclaimer, which also decides whether the
 * disclaimer is shown at all.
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
using StringExtensions = Bellalin.Mobile.Application.Support.Extensions.StringExtensions;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension.Snapshot
{
    public class SnapshotInvestmentsChildView : ConstraintLayout
    {
        private readonly ElementAnimation _elementAnimation;
        private readonly TextView _labelInvestmentsHeader;
        /// <summary>
        /// Its visibility is switched by SetUpDisclaimer according to the bound text.
        /// </summary>
        private readonly TextView _labelLossDisclaimerText;

        public SnapshotInvestmentsChildView(Context context, IAttributeSet attrs = null) : this(context, attrs, 0)
        {
        }

        public SnapshotInvestmentsChildView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            // Must run before the lookups below, which only find children attached by this
            // inflation.
            Inflate(context, Resource.Layout.snapshot_investments_child_view, this);

            _elementAnimation = FindViewById<ElementAnimation>(Resource.Id.ElementAnimation);
            _labelInvestmentsHeader = FindViewById<TextView>(Resource.Id.LabelInvestmentsHeader);
            _labelLossDisclaimerText = FindViewById<TextView>(Resource.Id.LabelLossDisclaimerText);

            List<View> views = new List<View>
            {
                _labelInvestmentsHeader,
                _labelLossDisclaimerText
            };
            views.SlideInFromRight(context);
        }

        public void SetUp(ISnapshotInvestmentsChildViewModel viewModel, IBinder binder, global::Android.App.Activity activity)
        {
            // The animation is sized from the activity, given its view model and then started, in
            // that order.
            _elementAnimation.SetGraphicSize(activity);
            _elementAnimation.Setup(viewModel.ElementAnimationViewModel);
            _elementAnimation.Start();
            
            binder.BindPropertyToAction(new PropertyToActionBindingDescription<ISnapshotInvestmentsChildViewModel, Tuple<string, string>>
            {
                Action = SetUpHeader,
                SourceObject = viewModel,
                SourcePropertyExpression = x => x.CurrentYearInvestmentsHeader
            });
            binder.BindPropertyToAction(new PropertyToActionBindingDescription<ISnapshotInvestmentsChildViewModel, string>
            {
                Action = SetUpDisclaimer,
                SourceObject = viewModel,
                SourcePropertyExpression = x => x.LossDisclaimerText
            });
        }

        /// <summary>
        /// A null pair is ignored. Otherwise Item1 becomes the text and Item2 is then passed with
        /// the BrandPrimary colour.
        /// </summary>
        private void SetUpHeader(Tuple<string, string> tuple)
        {
            if (tuple != null)
            {
                _labelInvestmentsHeader.Text = tuple.Item1;
                _labelInvestmentsHeader.SetSubstringTextColor(tuple.Item2, Resource.Color.BrandPrimary);
            }
        }

        /// <summary>
        /// Text that is null, empty or only whitespace, such as "  ", sets the label to Gone so it
        /// takes no layout space. Any other value makes it Visible and shows the text. The old text
        /// stays on the label while it is hidden.
        /// </summary>
        private void SetUpDisclaimer(string text)
        {
            if (StringExtensions.IsNotNullOrWhitespace(text))
            {
                _labelLossDisclaimerText.Visibility = ViewStates.Visible;
                _labelLossDisclaimerText.Text = text;
            }
            else
            {
                _labelLossDisclaimerText.Visibility = ViewStates.Gone;
            }
        }
    }
}
