/*
 * Builds one step of a single-payment fund allocation flow as an Android FrameLayout. The
 * constructors inflate a fixed layout and cache its child views. SetUp then copies the heading
 * texts once, connects the step counter, sub-heading, notification and two buttons through the
 * binding builder, and hands the FundAllocations list to the binder. BindFundAllocations turns
 * that list into a column of expandable views, one per item, clearing the container first.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
	/// <summary>
	/// Hosts the pick-your-own screen for the Calsaro range, whose fund list is rebuilt whenever
	/// the view model replaces it.
	/// </summary>
	public class SinglePaymentFundAllocationCalsaroChooseYourOwnChildView : FrameLayout
	{
		readonly ElementStepCounterView _progressIndicatorFundAllocation;
		readonly TextView _labelFundAllocationHeader;
		readonly TextView _labelFundAllocationHeaderDescription;
		readonly ElementTextActionView _textActionSubHeading;
		readonly TextView _labelFundAllocationSubHeaderDescription;
		readonly ElementContextualNotificationView _contextualStatusFundAllocation;
		readonly LinearLayout _containerFundAllocations;
		readonly ElementActionView _buttonFundAllocationNext;
		readonly ElementActionView _buttonFundAllocationNeedHelp;
		
		/// <summary>
		/// Every overload chains down to the four-argument constructor, so inflation and view
		/// lookup happen in one place; a null attribute set and zero style values mean no XML
		/// attributes and no default style.
		/// </summary>
		public SinglePaymentFundAllocationCalsaroChooseYourOwnChildView(Context context) : this(context, null)
		{
		}

		public SinglePaymentFundAllocationCalsaroChooseYourOwnChildView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
		{
		}

		public SinglePaymentFundAllocationCalsaroChooseYourOwnChildView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
		{
		}

		public SinglePaymentFundAllocationCalsaroChooseYourOwnChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
			// Passing this as the root attaches the inflated views under this FrameLayout, which
			// must happen before the FindViewById calls below can find them.
			Inflate(Context, Resource.Layout.single_payment_fund_allocation_calsaro_choose_your_own_child_view, this);

			_progressIndicatorFundAllocation = FindViewById<ElementStepCounterView>(Resource.Id.ProgressIndicatorFundAllocation);
			_labelFundAllocationHeader = FindViewById<TextView>(Resource.Id.LabelFundAllocationHeader);
			_labelFundAllocationHeaderDescription = FindViewById<TextView>(Resource.Id.LabelFundAllocationHeaderDescription);
			_textActionSubHeading = FindViewById<ElementTextActionView>(Resource.Id.TextActionSubHeading);
			_labelFundAllocationSubHeaderDescription = FindViewById<TextView>(Resource.Id.LabelFundAllocationSubHeaderDescription);
			_contextualStatusFundAllocation = FindViewById<ElementContextualNotificationView>(Resource.Id.ContextualStatusFundAllocation);
			_containerFundAllocations = FindViewById<LinearLayout>(Resource.Id.ContainerFundAllocations);
			_buttonFundAllocationNext = FindViewById<ElementActionView>(Resource.Id.ButtonFundAllocationNext);
			_buttonFundAllocationNeedHelp = FindViewById<ElementActionView>(Resource.Id.ButtonFundAllocationNeedHelp);
		}
		/// <summary>
		/// The three heading texts are plain assignments, not bindings, so later changes to
		/// MainHeadingText, MainHeadingDescription or SubHeadingDescription never reach the labels.
		/// </summary>
		public void SetUp(ISinglePaymentFundAllocationCalsaroChooseYourOwnChildViewModel childViewModel, IBinder binder, IBindingBuilder bindingBuilder)
		{
            _labelFundAllocationHeader.Text = childViewModel.MainHeadingText;
            _labelFundAllocationHeaderDescription.Text = childViewModel.MainHeadingDescription;
            _labelFundAllocationSubHeaderDescription.Text = childViewModel.SubHeadingDescription;

			// Each chain pairs one cached child element with the view model property that supplies
			// its sub-view-model; the two buttons share the ElementActionView type but bind to
			// ContinueViewModel and NeedHelpViewModel.
			bindingBuilder.Using<ElementStepCounterView, ISinglePaymentFundAllocationCalsaroChooseYourOwnChildViewModel>()
				.Bind(_progressIndicatorFundAllocation)
				.To(childViewModel, x => x.ProgressIndicatorViewModel)
				.Apply();

			bindingBuilder.Using<ElementTextActionView, ISinglePaymentFundAllocationCalsaroChooseYourOwnChildViewModel>()
				.Bind(_textActionSubHeading)
				.To(childViewModel, x => x.SubHeadingTextActionViewModel)
				.Apply();

			bindingBuilder.Using<ElementContextualNotificationView, ISinglePaymentFundAllocationCalsaroChooseYourOwnChildViewModel>()
				.Bind(_contextualStatusFundAllocation)
				.To(childViewModel, x => x.ChangeInvestmentApproachViewModel)
				.Apply();

			bindingBuilder.Using<ElementActionView, ISinglePaymentFundAllocationCalsaroChooseYourOwnChildViewModel>()
				.Bind(_buttonFundAllocationNext)
				.To(childViewModel, x => x.ContinueViewModel)
				.Apply();

			bindingBuilder.Using<ElementActionView, ISinglePaymentFundAllocationCalsaroChooseYourOwnChildViewModel>()
				.Bind(_buttonFundAllocationNeedHelp)
				.To(childViewModel, x => x.NeedHelpViewModel)
				.Apply();
		    // Unlike the other children, the fund list goes through the binder, which passes the
		    // value of FundAllocations to BindFundAllocations, so that method is where the list
		    // becomes views.
		    binder.BindPropertyToAction(
		        new PropertyToActionBindingDescription<ISinglePaymentFundAllocationCalsaroChooseYourOwnChildViewModel,
		                IList<Presentation.Elements.ElementExpandableViewModel>>()
		        {
		            Action = BindFundAllocations,
		            SourceObject = childViewModel,
		            SourcePropertyExpression = x => x.FundAllocations
		        });
		}

		/// <summary>
		/// A null list throws at Count after the container has already been cleared, and an empty
		/// list leaves the container empty.
		/// </summary>
		void BindFundAllocations(IList<Presentation.Elements.ElementExpandableViewModel> fundAllocations)
        {
            _containerFundAllocations.RemoveAllViews();

            var distancePaddingSmall = Context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingExtraSmall);

            for (int i = 0; i < fundAllocations.Count; i++)
            {
                var fundAllocation = fundAllocations[i];
                // Only items after the first get a top margin, so space appears between cards but
                // not above the list; with three funds the margins are 0, s, s, where s is
                // PaddingExtraSmall in pixels.
                var topMargin = (i == 0) ? 0 : distancePaddingSmall;
                // Each card fills the container's width and is as tall as its content, and it gets
                // its item before being added, so cards appear in list order.
                var fundAllocationView = new ElementExpandableView(Context)
                {
                    LayoutParameters = new LinearLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent)
                    {
                        TopMargin = topMargin
                    }
                };
                fundAllocationView.SetUp(fundAllocation);
                _containerFundAllocations.AddView(fundAllocationView);
            }
        }
	}
}
