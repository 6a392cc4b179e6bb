/*
 * Builds the display elements for a screen section about changing a multi-factor phone number: a
 * description, a tappable contact link, and day and hour text. The constructor only stores the
 * resources and dialer, so SetUp must run before any element property is read. SetUp stores an
 * optional callback and then assigns each element through SetPropertyIfChanged. Tapping the link
 * runs CallContactNumber, which invokes the callback and then hands the number to the confirmation
 * dialer, whose registered implementation asks the user before dialing.
 */
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.ViewModels.Resources.Authentication;
using Bellalin.Mobile.ViewModels.Support.ConfirmationDialer;
using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Settings
{
	public class MfaSettingsChangeNumberChildViewModel : BaseChildViewModel, IMfaSettingsChangeNumberChildViewModel
	{
		private ElementTextViewModel _descriptionTextViewModel;
		public ElementTextViewModel DescriptionTextViewModel
		{
			get => _descriptionTextViewModel;
			private set => SetPropertyIfChanged(ref _descriptionTextViewModel, value);
		}

		private ElementDetailsActionViewModel _contactActionViewModel;
		public ElementDetailsActionViewModel ContactActionViewModel
		{
			get => _contactActionViewModel;
			private set => SetPropertyIfChanged(ref _contactActionViewModel, value);
		}

		private ElementTextViewModel _contactDaysTextViewModel;
		public ElementTextViewModel ContactDaysTextViewModel
		{
			get => _contactDaysTextViewModel;
			private set => SetPropertyIfChanged(ref _contactDaysTextViewModel, value);
		}

		private ElementTextViewModel _contactHoursTextViewModel;
		public ElementTextViewModel ContactHoursTextViewModel
		{
			get => _contactHoursTextViewModel;
			private set => SetPropertyIfChanged(ref _contactHoursTextViewModel, value);
		}

		/// <summary>
		/// Stays null when SetUp is called without an argument; tapping the contact link then only
		/// dials.
		/// </summary>
		private Action _contactActionCallback;

		private readonly IMfaResources _mfaResources;
		private readonly IConfirmationDialer _confirmationDialer;

		public MfaSettingsChangeNumberChildViewModel(IMfaResources mfaResources, IConfirmationDialer confirmationDialer)
		{
			_mfaResources = mfaResources;
			_confirmationDialer = confirmationDialer;
		}

		/// <summary>
		/// Each call replaces the stored callback and builds new element instances for all four
		/// properties.
		/// </summary>
		public void SetUp(Action contactActionCallback = null)
		{
			_contactActionCallback = contactActionCallback;

			SetUpDescriptionText();
			SetUpContactAction();
			SetUpContactDaysText();
			SetUpContactHoursText();
		}

		#region set up methods

		private void SetUpDescriptionText() => DescriptionTextViewModel = new ElementTextViewModel(
			_mfaResources.ChangeNumberDescription,
			ElementTextStyle.NormalBlack,
			new ElementMargins(ElementMargin.HeadingMargin, ElementMargin.NormalMargin, ElementMargin.HeadingMargin, ElementMargin.HeadingMargin));

		/// <summary>
		/// The ChangeNumberContact resource is both the link's label and its DataContext. If the
		/// element passes its DataContext to the string command, the label text itself must be a
		/// dialable number.
		/// </summary>
		private void SetUpContactAction() => ContactActionViewModel = new ElementDetailsActionViewModel(
			new NonMvvmCrossAutoResettingAsyncCommand<string>(CallContactNumber),
			_mfaResources.ChangeNumberContact,
			null,
			ElementTextStyle.NormalBlack,
			DetailsActionStyleType.Link,
			ElementMargins.ExternalNone())
		{ DataContext = _mfaResources.ChangeNumberContact };

		private void SetUpContactDaysText() => ContactDaysTextViewModel = new ElementTextViewModel(
			_mfaResources.ChangeNumberContactDays,
			ElementTextStyle.SmallBlack,
			new ElementMargins(ElementMargin.HeadingMargin, ElementMargin.HeadingMargin, ElementMargin.HeadingMargin, ElementMargin.None));

		private void SetUpContactHoursText() => ContactHoursTextViewModel = new ElementTextViewModel(
			_mfaResources.ChangeNumberContactHours,
			ElementTextStyle.NormalBlack,
			ElementMargins.ExternalNone());
		#endregion

		#region methods

		/// <summary>
		/// Returns a completed task because Dial does not wait for the call: it only shows the
		/// confirmation alert, and dialing happens later if the user confirms. The callback runs
		/// before the alert appears, so it fires even when the user then cancels.
		/// </summary>
		private Task CallContactNumber(string numberToCall)
		{
			_contactActionCallback?.Invoke();

			// Only PhoneNumber is set, so the alert uses the model's default message and button
			// texts, and no result command runs after the call or cancel. A null or empty number
			// makes Dial throw through Throw.IfNullOrEmpty.
			_confirmationDialer.Dial(new ConfirmationDialerCallModel
			{
				PhoneNumber = numberToCall
			});

			return Task.CompletedTask;
		}
		#endregion
	}
}
