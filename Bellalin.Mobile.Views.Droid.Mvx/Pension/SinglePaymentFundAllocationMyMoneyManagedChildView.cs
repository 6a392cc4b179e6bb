/*
 * Shows the managed-fund step of the MyMoney single-payment allocation as a ConstraintLayout, with
 * one expandable fund element in place of a list. The constructors inflate the layout and cache
 * its children. SetUp writes the fixed title and subtitle strings, then binds the step counter,
 * fund element, notification and the two footer buttons to their view model properties. The view
 * listens for no changes itself, so any later updates come only through those bindings.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
	public class SinglePaymentFundAllocationMyMoneyManagedChildView : ConstraintLayout
	{
		readonly ElementStepCounterView _progressIndicatorSinglePaymentMyMoneyAllocate;
		readonly TextView _labelSinglePaymentMyMoneyAllocateTitle;
		readonly TextView _labelSinglePaymentMyMoneyAllocateSubtitle;
		readonly ElementExpandableView _fundSinglePaymentMyMoneyAllocate;
		readonly ElementContextualNotificationView _infoSinglePaymentMyMoneyAllocate;
		readonly ElementActionView _buttonSinglePaymentMyMoneyFooterContinue;
		readonly ElementActionView _buttonSinglePaymentMyMoneyFooterNeedHelp;
		
		/// <summary>
		/// All overloads chain to the four-argument constructor, which does the inflation and
		/// lookups.
		/// </summary>
		public SinglePaymentFundAllocationMyMoneyManagedChildView(Context context) : this(context, null)
		{
		}

		public SinglePaymentFundAllocationMyMoneyManagedChildView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
		{
		}

		public SinglePaymentFundAllocationMyMoneyManagedChildView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
		{
		}

		public SinglePaymentFundAllocationMyMoneyManagedChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
			// The layout must supply every id looked up below; a missing one leaves its field
			// null, and SetUp then uses that field without a check.
			Inflate(Context, Resource.Layout.single_payment_fund_allocation_my_money_managed_child_view, this);

			_progressIndicatorSinglePaymentMyMoneyAllocate = FindViewById<ElementStepCounterView>(Resource.Id.ProgressIndicatorSinglePaymentMyMoneyAllocate);
			_labelSinglePaymentMyMoneyAllocateTitle = FindViewById<TextView>(Resource.Id.LabelSinglePaymentMyMoneyAllocateTitle);
			_labelSinglePaymentMyMoneyAllocateSubtitle = FindViewById<TextView>(Resource.Id.LabelSinglePaymentMyMoneyAllocateSubtitle);
			_fundSinglePaymentMyMoneyAllocate = FindViewById<ElementExpandableView>(Resource.Id.FundSinglePaymentMyMoneyAllocate);
			_infoSinglePaymentMyMoneyAllocate = FindViewById<ElementContextualNotificationView>(Resource.Id.InfoSinglePaymentMyMoneyAllocate);
			_buttonSinglePaymentMyMoneyFooterContinue = FindViewById<ElementActionView>(Resource.Id.ButtonSinglePaymentMyMoneyFooterContinue);
			_buttonSinglePaymentMyMoneyFooterNeedHelp = FindViewById<ElementActionView>(Resource.Id.ButtonSinglePaymentMyMoneyFooterNeedHelp);
		}
		/// <summary>
		/// Title and subtitle come from fixed resource strings, so they read the same whatever view
		/// model is passed; SubtitleManaged is used here where the choose-your-own step uses
		/// SubtitleChooseYourOwn.
		/// </summary>
		public void SetUp(ISinglePaymentFundAllocationMyMoneyManagedChildViewModel viewModel, IBindingBuilder bindingBuilder)
		{
            _labelSinglePaymentMyMoneyAllocateTitle.Text = Bellalin.Mobile.ViewModels.Resources.Pension.SinglePaymentFundAllocationStrings.Title;
            _labelSinglePaymentMyMoneyAllocateSubtitle.Text = Bellalin.Mobile.ViewModels.Resources.Pension.SinglePaymentFundAllocationStrings.SubtitleManaged;

            bindingBuilder.Using<ElementStepCounterView, ISinglePaymentFundAllocationMyMoneyManagedChildViewModel>()
				.Bind(_progressIndicatorSinglePaymentMyMoneyAllocate)
				.To(viewModel, x => x.ProgressIndicatorViewModel)
				.Apply();

			// The single fund element is bound through the builder to FundAllocationViewModel,
			// whereas the choose-your-own views create one card per list item at run time.
			bindingBuilder.Using<ElementExpandableView, ISinglePaymentFundAllocationMyMoneyManagedChildViewModel>()
				.Bind(_fundSinglePaymentMyMoneyAllocate)
				.To(viewModel, x => x.FundAllocationViewModel)
				.Apply();

			bindingBuilder.Using<ElementContextualNotificationView, ISinglePaymentFundAllocationMyMoneyManagedChildViewModel>()
				.Bind(_infoSinglePaymentMyMoneyAllocate)
				.To(viewModel, x => x.ChangeInvestmentApproachViewModel)
				.Apply();

			// Both footer buttons share the ElementActionView type and differ only in the view
			// model property they bind to.
			bindingBuilder.Using<ElementActionView, ISinglePaymentFundAllocationMyMoneyManagedChildViewModel>()
				.Bind(_buttonSinglePaymentMyMoneyFooterContinue)
				.To(viewModel, x => x.ContinueViewModel)
				.Apply();

			bindingBuilder.Using<ElementActionView, ISinglePaymentFundAllocationMyMoneyManagedChildViewModel>()
				.Bind(_buttonSinglePaymentMyMoneyFooterNeedHelp)
				.To(viewModel, x => x.NeedHelpViewModel)
				.Apply();
		}
	}
}
