/*
 * Shows the choose-your-own fund allocation step for MyMoney, with a list of fund cards and a
 * remaining-allocation value. The constructors inflate a layout and cache its children. SetUp
 * stores the view model, sets three fixed resource strings, binds the remaining elements, builds
 * the fund cards once and then subscribes to PropertyChanged. After that, the handler only
 * restyles the two remaining-allocation labels when IsTotalPercentOverLimit changes, switching
 * between error and standard text styles.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.ViewModels;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions;
using AndroidX.Core.Widget;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
	public class SinglePaymentFundAllocationMyMoneyChooseYourOwnChildView : FrameLayout
	{
		/// <summary>
		/// Stored by SetUp because BindFundAllocations and the PropertyChanged handler read it
		/// later; it is null until SetUp runs.
		/// </summary>
		ISinglePaymentFundAllocationMyMoneyChooseYourOwnChildViewModel _childViewModel;

		readonly ElementStepCounterView _progressIndicatorFundAllocation;
		readonly TextView _labelFundAllocationHeader;
		readonly TextView _labelFundAllocationDescription;
		readonly ElementContextualNotificationView _contextualStatusFundAllocation;
		readonly LinearLayout _containerFundAllocations;
		readonly TextView _labelFundAllocationRemainingTitle;
		readonly TextView _labelFundAllocationRemainingValue;
		readonly ElementActionView _buttonFundAllocationNext;
		readonly ElementActionView _buttonFundAllocationNeedHelp;
		
		/// <summary>
		/// All constructors end at the four-argument overload, which inflates the layout into this
		/// view and looks up each child by id.
		/// </summary>
		public SinglePaymentFundAllocationMyMoneyChooseYourOwnChildView(Context context) : this(context, null)
		{
		}

		public SinglePaymentFundAllocationMyMoneyChooseYourOwnChildView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
		{
		}

		public SinglePaymentFundAllocationMyMoneyChooseYourOwnChildView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
		{
		}

		public SinglePaymentFundAllocationMyMoneyChooseYourOwnChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
			Inflate(Context, Resource.Layout.single_payment_fund_allocation_my_money_choose_your_own_child_view, this);

			_progressIndicatorFundAllocation = FindViewById<ElementStepCounterView>(Resource.Id.ProgressIndicatorFundAllocation);
			_labelFundAllocationHeader = FindViewById<TextView>(Resource.Id.LabelFundAllocationHeader);
			_labelFundAllocationDescription = FindViewById<TextView>(Resource.Id.LabelFundAllocationDescription);
			_contextualStatusFundAllocation = FindViewById<ElementContextualNotificationView>(Resource.Id.ContextualStatusFundAllocation);
			_containerFundAllocations = FindViewById<LinearLayout>(Resource.Id.ContainerFundAllocations);
			_labelFundAllocationRemainingTitle = FindViewById<TextView>(Resource.Id.LabelFundAllocationRemainingTitle);
			_labelFundAllocationRemainingValue = FindViewById<TextView>(Resource.Id.LabelFundAllocationRemainingValue);
			_buttonFundAllocationNext = FindViewById<ElementActionView>(Resource.Id.ButtonFundAllocationNext);
			_buttonFundAllocationNeedHelp = FindViewById<ElementActionView>(Resource.Id.ButtonFundAllocationNeedHelp);
		}
        /// <summary>
        /// The field is set first because BindFundAllocations reads the view model from it rather
        /// than taking a parameter.
        /// </summary>
        public void SetUp(ISinglePaymentFundAllocationMyMoneyChooseYourOwnChildViewModel viewModel, IBindingBuilder bindingBuilder)
		{
            _childViewModel = viewModel;

            // These three labels take fixed resource strings, not view model values, so they read
            // the same for every view model.
            _labelFundAllocationHeader.Text = Bellalin.Mobile.ViewModels.Resources.Pension.SinglePaymentFundAllocationStrings.Title;
            _labelFundAllocationDescription.Text = Bellalin.Mobile.ViewModels.Resources.Pension.SinglePaymentFundAllocationStrings.SubtitleChooseYourOwn;
            _labelFundAllocationRemainingTitle.Text = Bellalin.Mobile.ViewModels.Resources.Pension.SinglePaymentFundAllocationStrings.AllocationRemaining;

            bindingBuilder.Using<ElementStepCounterView, ISinglePaymentFundAllocationMyMoneyChooseYourOwnChildViewModel>()
				.Bind(_progressIndicatorFundAllocation)
				.To(_childViewModel, x => x.ProgressIndicatorViewModel)
				.Apply();

			bindingBuilder.Using<ElementContextualNotificationView, ISinglePaymentFundAllocationMyMoneyChooseYourOwnChildViewModel>()
				.Bind(_contextualStatusFundAllocation)
				.To(_childViewModel, x => x.ChangeInvestmentApproachViewModel)
				.Apply();

			// The remaining value is bound to PercentageLeftToAllocate, while the title beside it
			// stays a fixed string.
			bindingBuilder.Using<TextView, ISinglePaymentFundAllocationMyMoneyChooseYourOwnChildViewModel>()
				.Bind(_labelFundAllocationRemainingValue)
				.To(_childViewModel, x => x.PercentageLeftToAllocate)
				.Apply();

			bindingBuilder.Using<ElementActionView, ISinglePaymentFundAllocationMyMoneyChooseYourOwnChildViewModel>()
				.Bind(_buttonFundAllocationNext)
				.To(_childViewModel, x => x.ContinueViewModel)
				.Apply();

			bindingBuilder.Using<ElementActionView, ISinglePaymentFundAllocationMyMoneyChooseYourOwnChildViewModel>()
				.Bind(_buttonFundAllocationNeedHelp)
				.To(_childViewModel, x => x.NeedHelpViewModel)
				.Apply();

			// Cards are built once here from the current FundAllocations; the handler below reacts
			// only to IsTotalPercentOverLimit, so later property changes do not rebuild them.
			BindFundAllocations();

			// Subscribing last means no restyling can run before the bindings and cards are in
			// place.
			viewModel.PropertyChanged += ViewModel_OnPropertyChanged;
		}

		void BindFundAllocations()
		{
			_containerFundAllocations.RemoveAllViews();

			// Only items after the first use this PaddingSmall spacing, so with three funds the
			// top margins are 0, s, s.
			var distancePaddingSmall = Context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingSmall);

			for (int i = 0; i < _childViewModel.FundAllocations.Count; i++)
			{
				var fundAllocation = _childViewModel.FundAllocations[i];
				var topMargin = (i == 0) ? 0 : distancePaddingSmall;
				// Each item gets its own full-width, content-height
				// ElementColoredEdgeContainerView; SetUp runs before the inner padding is changed
				// and before the view joins the container.
				var fundAllocationView = new ElementColoredEdgeContainerView(Context)
				{
					LayoutParameters = new LinearLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent)
					{
						TopMargin = topMargin
					}
				};
				fundAllocationView.SetUp(fundAllocation);
				fundAllocationView.SetInternalPadding(Presentation.Elements.ElementMargins.External().AndLeftRight().None());
                _containerFundAllocations.AddView(fundAllocationView);
            }
        }

        void ViewModel_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // nameof yields the plain string IsTotalPercentOverLimit, and every other property
                // name falls through and changes nothing.
                case nameof(_childViewModel.IsTotalPercentOverLimit):

                    // The title takes the regular style and the value the semi-bold one, each in
                    // its Error variant when over the limit and Standard otherwise; until the
                    // first change event both labels keep their layout appearance.
                    var bodyTextStyleLeft = _childViewModel.IsTotalPercentOverLimit ? Resource.Style.BodyText_Regular_Error_Left : Resource.Style.BodyText_Regular_Standard_Left;
                    var bodyTextStyleLeftBold = _childViewModel.IsTotalPercentOverLimit ? Resource.Style.BodyText_SemiBold_Error_Left : Resource.Style.BodyText_SemiBold_Standard_Left;
                    TextViewCompat.SetTextAppearance(_labelFundAllocationRemainingTitle, bodyTextStyleLeft);
                    TextViewCompat.SetTextAppearance(_labelFundAllocationRemainingValue, bodyTextStyleLeftBold);
                    break;
            }
        }
    }
}
