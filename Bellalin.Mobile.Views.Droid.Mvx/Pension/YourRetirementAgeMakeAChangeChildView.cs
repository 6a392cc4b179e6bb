/*
 * Android screen section for changing a retirement age. It inflates its layout, caches every
 * element, and in SetUp gives each element its own view model. SetUp also binds the view model's
 * State property to UpdateState, which sets each notice, error and panel to Visible or Gone from
 * the state's flags. SetUp has to follow construction, because the element fields are filled only
 * by the constructor's lookups.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Droid.Elements.Notification;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Pensions;
using FrameLayout = Android.Widget.FrameLayout;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
	// ReSharper disable once UnusedType.Global
	public class YourRetirementAgeMakeAChangeChildView : FrameLayout
	{
		/// <summary>
		/// Element references found once in the constructor. Each one takes its matching view model
		/// in SetUp, and most of them also have their visibility set by UpdateState.
		/// </summary>
		private readonly ElementTextView _titleView;
		private readonly ElementTextView _subtitleView;
		private readonly ElementContextualNotificationView _twoRetirementAgesInformationView;
		private readonly ElementTextView _pickerTitleView;
		private readonly ElementPickerView _pickerView;
		private readonly ElementTextView _errorAgeNotChangedView;
		private readonly ElementLinksView _errorWithinSixMonthsView;
		private readonly ElementTextView _importantInformationTitleView;
		private readonly ElementContextualNotificationView _importantInformationChangedView;
		private readonly ElementNotificationPanelView _lifestageInformationPanel;
		private readonly ElementNotificationPanelView _lifetimeInformationPanel;
		private readonly ElementNotificationPanelView _mvrAppliesInformationPanel;
		private readonly ElementNotificationPanelView _mvrFreeInformationPanel;
		private readonly ElementNotificationPanelView _annuityInformationPanel;
		private readonly ElementNotificationPanelView _paymentsWillContinueInformationPanel;
		private readonly ElementNotificationPanelView _premiumWaiverWontApplyInformationPanel;
		private readonly ElementCheckBoxView _importantInformationConfirmationView;
		private readonly ElementTextWithLeadingImageView _importantInformationConfirmationErrorView;
		private readonly ElementActionView _submitView;
		private readonly ElementActionView _needHelpView;

		/// <summary>
		/// The shorter constructors pass null attributes and zero style values down to the
		/// four-argument constructor, which does all the setup.
		/// </summary>
		public YourRetirementAgeMakeAChangeChildView(Context context) : this(context, null)
		{
		}

		public YourRetirementAgeMakeAChangeChildView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
		{
		}

		public YourRetirementAgeMakeAChangeChildView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
		{
		}

		public YourRetirementAgeMakeAChangeChildView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
			// Inflation has to happen before the lookups, which search the children it adds; a
			// lookup whose id is missing from the layout leaves its field null.
			Inflate(Context, Resource.Layout.your_retirement_age_make_a_change_child_view, this);

			_titleView = FindViewById<ElementTextView>(Resource.Id.LabelRetirementTitle);
			_subtitleView = FindViewById<ElementTextView>(Resource.Id.LabelRetirementSubTitle);
			_twoRetirementAgesInformationView = FindViewById<ElementContextualNotificationView>(Resource.Id.NotificationRetirementTwoRetirementAges);
			_pickerTitleView = FindViewById<ElementTextView>(Resource.Id.LabelRetirementPickerTitle);
			_pickerView = FindViewById<ElementPickerView>(Resource.Id.RetirementPicker);
			_errorAgeNotChangedView = FindViewById<ElementTextView>(Resource.Id.LabelAgeNotChangedError);
			_errorWithinSixMonthsView = FindViewById<ElementLinksView>(Resource.Id.LabelWithinSixMonthsError);
			_importantInformationTitleView = FindViewById<ElementTextView>(Resource.Id.LabelImportantInformationTitle);
			_importantInformationChangedView = FindViewById<ElementContextualNotificationView>(Resource.Id.ContextualNotificationImportantInformationChanged);
			_lifestageInformationPanel = FindViewById<ElementNotificationPanelView>(Resource.Id.PanelLifestageInformation);
			_lifetimeInformationPanel = FindViewById<ElementNotificationPanelView>(Resource.Id.PanelLifetimeInformation);
			_mvrAppliesInformationPanel = FindViewById<ElementNotificationPanelView>(Resource.Id.PanelMvrAppliesInformation);
			_mvrFreeInformationPanel = FindViewById<ElementNotificationPanelView>(Resource.Id.PanelMvrFreeInformation);
			_paymentsWillContinueInformationPanel = FindViewById<ElementNotificationPanelView>(Resource.Id.PanelPaymentsWillContinueInformation);
			_premiumWaiverWontApplyInformationPanel = FindViewById<ElementNotificationPanelView>(Resource.Id.PanelPremiumWaiverWontApplyInformation);
			_annuityInformationPanel = FindViewById<ElementNotificationPanelView>(Resource.Id.PanelAnnuityInformation);
			_importantInformationConfirmationView = FindViewById<ElementCheckBoxView>(Resource.Id.CheckBoxImportantInformationConfirmation);
			_importantInformationConfirmationErrorView = FindViewById<ElementTextWithLeadingImageView>(Resource.Id.LabelImportantInformationConfirmationError);
			_submitView = FindViewById<ElementActionView>(Resource.Id.ButtonSubmit);
			_needHelpView = FindViewById<ElementActionView>(Resource.Id.ButtonNeedHelp);
		}

		/// <summary>
		/// Each element is set up from its own property of childViewModel before the state binding
		/// is made, so every element already has its content by the time UpdateState changes its
		/// visibility.
		/// </summary>
		public void SetUp(IYourRetirementAgeMakeAChangeChildViewModel childViewModel, IBinder binder)
		{
			_titleView.SetUp(childViewModel.TitleViewModel);
			_subtitleView.SetUp(childViewModel.IntroViewModel);
			_twoRetirementAgesInformationView.SetUp(childViewModel.TwoRetirementAgesInformationViewModel);
			_pickerTitleView.SetUp(childViewModel.AgePickerTitleViewModel);
			_pickerView.SetUp(childViewModel.AgePickerViewModel);
			_errorAgeNotChangedView.SetUp(childViewModel.ErrorAgeNotChangedViewModel);
			_errorWithinSixMonthsView.SetUp(childViewModel.ErrorAgeWithinSixMonthsViewModel);
			_importantInformationTitleView.SetUp(childViewModel.ImportantInformationTitleViewModel);
			_importantInformationChangedView.SetUp(childViewModel.ImportantInformationChangedViewModel);
			_lifestageInformationPanel.SetUp(childViewModel.LifestageInformationViewModel);
			_lifetimeInformationPanel.SetUp(childViewModel.LifetimeInformationViewModel);
			_mvrAppliesInformationPanel.SetUp(childViewModel.MvrAppliesInformationViewModel);
			_mvrFreeInformationPanel.SetUp(childViewModel.MvrFreeInformationViewModel);
			_paymentsWillContinueInformationPanel.SetUp(childViewModel.PaymentsWillContinueInformationViewModel);
			_premiumWaiverWontApplyInformationPanel.SetUp(childViewModel.PremiumWaiverWontApplyInformationViewModel);
			_annuityInformationPanel.SetUp(childViewModel.AnnuityInformationViewModel);
			_importantInformationConfirmationView.SetUp(childViewModel.ImportantInformationConfirmationViewModel);
			_importantInformationConfirmationErrorView.SetUp(childViewModel.ImportantInformationConfirmationErrorViewModel);
			_submitView.SetUp(childViewModel.SubmitViewModel);
			_needHelpView.SetUp(childViewModel.NeedHelpViewModel);

			// Registers UpdateState as the action for the view model's State property. The type
			// arguments fix the source as IYourRetirementAgeMakeAChangeChildViewModel and the
			// value as YourRetirementAgeMakeAChangeState.
			binder.BindPropertyToAction(new PropertyToActionBindingDescription<IYourRetirementAgeMakeAChangeChildViewModel, YourRetirementAgeMakeAChangeState>
			{
				Action = UpdateState,
				SourceObject = childViewModel,
				SourcePropertyExpression = vm => vm.State
			});
		}

		/// <summary>
		/// Applies one state snapshot, mapping each flag to Visible or Gone for one element. For
		/// example, a state with only ErrorRetirementAgeTooSoon true shows the six-months error and
		/// hides every other element this method sets.
		/// </summary>
		private void UpdateState(YourRetirementAgeMakeAChangeState state)
		{
			_twoRetirementAgesInformationView.Visibility = BooleanVisibility(state.PresentTwoRetirementAgesInformation);
			_errorAgeNotChangedView.Visibility = BooleanVisibility(state.ErrorRetirementAgeNotChanged);
			_errorWithinSixMonthsView.Visibility = BooleanVisibility(state.ErrorRetirementAgeTooSoon);
			// The important information heading has no flag of its own; it shares
			// PresentAnnuityInformation with the annuity panel, so the two appear and disappear
			// together.
			_importantInformationTitleView.Visibility = BooleanVisibility(state.PresentAnnuityInformation);
			_lifestageInformationPanel.Visibility = BooleanVisibility(state.PresentLifestageInformation);
			_lifetimeInformationPanel.Visibility = BooleanVisibility(state.PresentLifetimeInformation);
			_mvrAppliesInformationPanel.Visibility = BooleanVisibility(state.PresentMvrAppliesInformation);
			_mvrFreeInformationPanel.Visibility = BooleanVisibility(state.PresentMvrFreeInformation);
			_paymentsWillContinueInformationPanel.Visibility = BooleanVisibility(state.PresentPaymentsWillContinueInformation);
			_premiumWaiverWontApplyInformationPanel.Visibility = BooleanVisibility(state.PresentPremiumWaiverWontApplyInformation);
			_annuityInformationPanel.Visibility = BooleanVisibility(state.PresentAnnuityInformation);
			_importantInformationConfirmationView.Visibility = BooleanVisibility(state.PresentInformationReadConfirmation);
			_importantInformationConfirmationErrorView.Visibility = BooleanVisibility(state.ErrorInformationReadConfirmationNotGiven);

			// When the notice should appear, its visibility is left to EnsureIsOnScreen rather
			// than set here; only the hidden case sets Visibility directly.
			if (state.PresentImportantInformationChanged)
			{
				_importantInformationChangedView.EnsureIsOnScreen();
				Invalidate(); //we do this because the element above is frequently missing its right border
			}
			else
			{
				_importantInformationChangedView.Visibility = BooleanVisibility(false);
			}
		}

		/// <summary>
		/// False maps to Gone rather than Invisible, so hidden elements give up their space and the
		/// content below moves up.
		/// </summary>
		private static ViewStates BooleanVisibility(bool visible)
		{
			return visible ? ViewStates.Visible : ViewStates.Gone;
		}
	}
}
