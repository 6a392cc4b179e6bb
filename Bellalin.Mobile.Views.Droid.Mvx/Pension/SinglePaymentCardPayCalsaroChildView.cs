/*
 * Shows the card entry step of a single payment, made of a step counter, a heading and an Adyen
 * card details element. Child views are looked up in SetUpViews rather than in the constructor.
 * This is because the view model can raise ResetCardDetailsComponent, which makes the view throw
 * away its children, inflate the same layout again and set the fresh elements up from scratch.
 * SetUp must run before the view is used, and OnDestroy detaches the handler that SetUp attached.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.Pensions;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using System;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    public class SinglePaymentCardPayCalsaroChildView : ConstraintLayout
    {

        private ElementStepCounterView _stepCounterView;
        private TextView _headerTextView;
        private ElementAdyenCardDetailsView _adyenCardDetailsView;

        private ISinglePaymentCardPayCalsaroChildViewModel _childViewModel;

        /// <summary>
        /// The constructor and the reset handler both read this, so both inflate the same layout.
        /// </summary>
        private static int LayoutResourceId => Resource.Layout.single_payment_card_pay_calsaro_child_view;

        public SinglePaymentCardPayCalsaroChildView(Context context) : this(context, null)
        {

        }

        public SinglePaymentCardPayCalsaroChildView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {

        }

        public SinglePaymentCardPayCalsaroChildView(Context context, IAttributeSet attrs, int defStyleAttr)
            : this(context, attrs, defStyleAttr, 0)
        {

        }

        public SinglePaymentCardPayCalsaroChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(context, LayoutResourceId, this);
        }

        public void SetUp(ISinglePaymentCardPayCalsaroChildViewModel childViewModel)
        {
            _childViewModel = childViewModel;
            _childViewModel.ResetCardDetailsComponent += ChildViewModel_OnResetCardDetailsComponent;
            SetUpViews();
        }

        public void OnDestroy()
        {
            // Covers OnDestroy running without a prior SetUp, when there is no view model to
            // detach from.
            if (_childViewModel != null)
            {
                _childViewModel.ResetCardDetailsComponent -= ChildViewModel_OnResetCardDetailsComponent;
            }
        }

        private void ChildViewModel_OnResetCardDetailsComponent(object sender, EventArgs e)
        {
            // Removing every child first keeps the re-inflated layout from stacking on top of the
            // old one. Passing true attaches the new views to this layout, and SetUpViews then
            // sets up the new instances with the same view model.
            RemoveAllViews();
            var layoutInflater = Context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
            layoutInflater.Inflate(LayoutResourceId, this, true);
            SetUpViews();
        }

        private void SetUpViews()
        {
            // The fields are reassigned on every call, because after a reset the earlier
            // references point at removed views.
            _stepCounterView = FindViewById<ElementStepCounterView>(Resource.Id.StepCounter);
            _headerTextView = FindViewById<TextView>(Resource.Id.HeaderTextView);
            _adyenCardDetailsView = FindViewById<ElementAdyenCardDetailsView>(Resource.Id.AdyenCardDetailsView);

            _headerTextView.Text = SinglePaymentCardPayCalsaroStrings.CardDetailsHeading;

            _stepCounterView.SetUp(_childViewModel.ProgressIndicatorViewModel);
            _adyenCardDetailsView.SetUp(_childViewModel.AdyenCardDetailsViewModel);
        }
    }
}
