/*
 * Loads the support details for one policy and builds the elements of a help screen. SetUp must
 * run first: it shows a progress popup and asks for the policy's support hours and phone number
 * under a timeout. If that request fails or returns no data, it uses the defaults from the details
 * provider instead. It then sets the header, subheader, optional description link and footer, and
 * calls CreateElements, which builds the remaining elements from the fields SetUp stored. The two
 * tap handlers raise UserEvent first, then either dial the stored number or open an authenticated
 * web journey for the secure policy number.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Behaviors.Authentication.WebJourney;
using Bellalin.Mobile.Behaviors.Support;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Components.Threading;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services.Customer.Models;
using Bellalin.Mobile.ViewModels.Navigation;
using Bellalin.Mobile.ViewModels.Resources.Help;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Bellalin.Mobile.ViewModels.Support.ConfirmationDialer;
using Bellalin.Mobile.ViewModels.Mvx;

namespace Bellalin.Mobile.ViewModels.Help
{
	public class HelpPolicyChildViewModel : BaseChildViewModel, IHelpPolicyChildViewModel
	{
		/// <summary>
		/// Raised at the start of each tap handler, so listeners see the tap even when no dial or
		/// navigation follows.
		/// </summary>
		public event EventHandler<HelpPolicyEventArgs> UserEvent;

		private string _headerText;
		/// <summary>
		/// The subheader and footer start as empty strings, while the header and the element
		/// properties start as null until SetUp assigns them.
		/// </summary>
		private string _subHeaderText = string.Empty;
		private string _footerText = string.Empty;

		private ElementLinksViewModel _descriptionWithCommand;
		private ElementDetailsActionViewModel _phoneNumberElementDetailsAction;
		private ElementTextViewModel _policyNumberElementText;
		private ElementTextViewModel _onlineHelpElementText;
		private ElementOpenHoursViewModel _supportTimes;
		private ElementDetailsActionViewModel _goToWebsiteActionViewModel;

		/// <summary>
		/// These four fields are written by SetUp and read later by CreateElements and the tap
		/// handlers, so SetUp must run before either of those.
		/// </summary>
		private IList<BusinessHours> _supportTimesList;
		private string _policyNumber;
		private string _securePolicyNumber;
		private string _contactNumber;

		private readonly IWebDeepLinkJourneyBehavior _webDeepLinkJourneyBehavior;
		private readonly IDeviceInfo _deviceInfo;
		private readonly IMainThreadComponent _mainThreadComponent;
		private readonly IPolicySupportBehavior _policySupportBehavior;
		private readonly IHelpPolicyResources _helpPolicyResources;
		private readonly IBasicRepository<Customer> _customerRepository;
		private readonly IConfirmationDialer _confirmationDialer;
		private readonly ISimplePopupPresenter _simplePopupPresenter;
		private readonly IWebNavigator _webNavigator;
		private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
		private readonly ServerConfiguration _serverConfiguration;

		/// <summary>
		/// The bindable properties below have private setters, so they change only inside SetUp and
		/// CreateElements.
		/// </summary>
		public string HeaderText
		{
			get => _headerText;
			private set => SetPropertyIfChanged(ref _headerText, value, nameof(HeaderText));
		}

		public string SubHeaderText
		{
			get => _subHeaderText;
			private set => SetPropertyIfChanged(ref _subHeaderText, value, nameof(SubHeaderText));
		}

		public ElementLinksViewModel DescriptionWithCommand
		{
			get => _descriptionWithCommand;
			private set => SetPropertyIfChanged(ref _descriptionWithCommand, value, nameof(DescriptionWithCommand));
		}

		public string FooterText
		{
			get => _footerText;
			private set => SetPropertyIfChanged(ref _footerText, value, nameof(FooterText));
		}

		public ElementDetailsActionViewModel PhoneNumberElementDetailsAction
		{
			get => _phoneNumberElementDetailsAction;
			private set => SetPropertyIfChanged(ref _phoneNumberElementDetailsAction, value, nameof(PhoneNumberElementDetailsAction));
		}

		public ElementTextViewModel PolicyNumberElementText
		{
			get => _policyNumberElementText;
			private set => SetPropertyIfChanged(ref _policyNumberElementText, value, nameof(PolicyNumberElementText));
		}
		
		public ElementTextViewModel OnlineHelpElementText
		{
			get => _onlineHelpElementText;
			private set => SetPropertyIfChanged(ref _onlineHelpElementText, value, nameof(OnlineHelpElementText));
		}

		public ElementOpenHoursViewModel SupportTimes
		{
			get => _supportTimes;
			private set => SetPropertyIfChanged(ref _supportTimes, value, nameof(SupportTimes));
		}

		public ElementDetailsActionViewModel GoToWebsiteActionViewModel
		{
			get => _goToWebsiteActionViewModel;
			private set => SetPropertyIfChanged(ref _goToWebsiteActionViewModel, value, nameof(GoToWebsiteActionViewModel));
		}

		/// <summary>
		/// The constructor only stores its dependencies; nothing is loaded until SetUp is called.
		/// </summary>
		public HelpPolicyChildViewModel(IWebDeepLinkJourneyBehavior webDeepLinkJourneyBehavior,
			IDeviceInfo deviceInfo,
			IPolicySupportBehavior policySupportBehavior,
			IBasicRepository<Customer> customerRepository,
			IConfirmationDialer confirmationDialer,
			IMainThreadComponent mainThreadComponent,
			IHelpPolicyResources helpPolicyResources,
			ICancellationTokenSourceProvider cancellationTokenSourceProvider,
			ServerConfiguration serverConfiguration,
			ISimplePopupPresenter simplePopupPresenter,
			IWebNavigator webNavigator)
		{
			_webDeepLinkJourneyBehavior = webDeepLinkJourneyBehavior;
			_deviceInfo = deviceInfo;
			_mainThreadComponent = mainThreadComponent;
			_policySupportBehavior = policySupportBehavior;
			_customerRepository = customerRepository;
			_confirmationDialer = confirmationDialer;
			_simplePopupPresenter = simplePopupPresenter;
			_webNavigator = webNavigator;
			_helpPolicyResources = helpPolicyResources;
			_cancellationTokenSourceProvider = cancellationTokenSourceProvider;
			_serverConfiguration = serverConfiguration;
		}
		
		/// <summary>
		/// The optional description link comes from policyDetailsProvider, and its command calls
		/// back into that provider whenever it is tapped.
		/// </summary>
		public async Task SetUp(string policyNumber, string securePolicyNumber, IHelpPolicyDetailsProvider policyDetailsProvider)
		{
			_simplePopupPresenter.ShowProgress(CommonStrings.FirstLoadingMessage);

			_policyNumber = policyNumber;
			_securePolicyNumber = securePolicyNumber;

			var customer = await _customerRepository.Get<Customer>();
			var policy = customer?.Products.FirstOrDefault(p => p.PolicyNumber == policyNumber);

			// The token source uses the API's default timeout in seconds, and the using block
			// disposes it as soon as the support request returns.
			using (var cancelToken = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfiguration.Api.DefaultTimeoutSeconds))
			{
				var policySupportTask = await _policySupportBehavior.GetPolicySupportDetails(policyNumber, cancelToken.Token);

				// On an error or a null result, the provider's default hours and number are used,
				// so the screen still shows contact details.
				if (policySupportTask.Error != null || policySupportTask.ResultData == null)
				{
					_supportTimesList = policyDetailsProvider.DefaultOpenHours;
					_contactNumber = policyDetailsProvider.DefaultNumber;
				}
				else
				{
					_supportTimesList = policySupportTask.ResultData.SupportTimes;
					_contactNumber = policySupportTask.ResultData.PhoneNumber;
				}
			}

			HeaderText = policyDetailsProvider.Title;
			SubHeaderText = policyDetailsProvider.SubTitle;

			// The link element is built only when the command text is non-null; otherwise
			// DescriptionWithCommand keeps its earlier value, which is null on the first SetUp.
			if (policyDetailsProvider.DescriptionCommandText != null)
			{
				DescriptionWithCommand = new ElementLinksViewModel(new List<KeyValuePair<string, IAsyncCommand>>
				{
					new KeyValuePair<string, IAsyncCommand>(policyDetailsProvider.DescriptionCommandText, new NonMvvmCrossAsyncCommand(() =>
					{
						// When the provider has no DescriptionCommand, the link completes at once
						// without doing anything.
						return policyDetailsProvider.DescriptionCommand?.Invoke() ?? Task.CompletedTask;
					}))
				}, policyDetailsProvider.Description, true, style: ElementTextStyle.Body10);
			}

			FooterText = _helpPolicyResources.HelpFooter;

			// This must follow the assignments above, because CreateElements reads
			// _supportTimesList, _contactNumber, _policyNumber and _securePolicyNumber.
			CreateElements();

			_simplePopupPresenter.DismissProgress();
		}

		private void CreateElements()
		{
			// SupportTimes is set only when the list has at least one entry; a null or empty list
			// leaves the property unchanged. Each entry maps to a day/time pair.
			if (_supportTimesList?.Any() ?? false)
			{
				SupportTimes = new ElementOpenHoursViewModel(
					_supportTimesList
						.Select(x => new KeyValuePair<string, string>(x.Day, x.Time))
						.ToList());
			}
			
			// The policy number is formatted into the security text and also passed as a bold
			// fragment, so it stands out within that sentence.
			var policyText = string.Format(_helpPolicyResources.PolicyNumberSecurityTextFormat, _policyNumber);
			PolicyNumberElementText = new ElementTextViewModel(policyText, ElementTextStyle.BodyRegularStandard, boldTextList: new List<string>{_policyNumber});

			OnlineHelpElementText = new ElementTextViewModel(PensionStrings.ChooseHelpAndSupport, 
				ElementTextStyle.BodyRegularStandard, boldTextList: new List<string> { PensionStrings.HelpAndSupport, PensionStrings.GoToWebsite });

			// The command is created with autoResetTimeoutMs 1000. DataContext holds the number,
			// but CallProvidedNumber ignores its argument and reads _contactNumber itself.
			PhoneNumberElementDetailsAction = 
				new ElementDetailsActionViewModel(new NonMvvmCrossAutoResettingAsyncCommand<string>(CallProvidedNumber, autoResetTimeoutMs: 1000),
					_contactNumber, textStyle: ElementTextStyle.Button2)
				{
					DataContext = _contactNumber
				};

			// DataContext holds the secure policy number; PerformGoToWebsite ignores its argument
			// and uses _securePolicyNumber.
			GoToWebsiteActionViewModel = new ElementDetailsActionViewModel(
				new NonMvvmCrossAutoResettingAsyncCommand<string>(PerformGoToWebsite, autoResetTimeoutMs: 1000), 
				PensionStrings.GoToWebsite, detailStyleType: DetailsActionStyleType.Arrowhead) { DataContext = _securePolicyNumber };
		}

		/// <summary>
		/// The dialer is skipped only when the device is both a tablet and iOS. For example, an iOS
		/// phone or an Android tablet dials, while an iOS tablet only raises the event.
		/// </summary>
		private Task CallProvidedNumber(string _)
		{
			UserEvent?.Invoke(this, new HelpPolicyEventArgs(HelpPolicyEventType.CallUsTapped));
			if (_deviceInfo.DeviceIdiom != DeviceIdiom.Tablet || _deviceInfo.Platform != Platform.iOS)
			{
				// Dial is marshalled onto the main thread, so the confirmation UI is shown from
				// that thread.
				_mainThreadComponent.RunOnMainThread(() =>
				{
					_confirmationDialer.Dial(new ConfirmationDialerCallModel
					{
						PhoneNumber = _contactNumber
					});
				});
			}

			return Task.CompletedTask;
		}

		/// <summary>
		/// Formats the secure policy number into the pension path and requests an authenticated web
		/// journey for it. The resulting URI opens in the in-app browser only when the status is
		/// Success; any other status ends the handler silently after the event.
		/// </summary>
		private async Task PerformGoToWebsite(string _)
		{
			UserEvent?.Invoke(this, new HelpPolicyEventArgs(HelpPolicyEventType.GoToWebsiteTapped));
			var path = string.Format(PensionPaths.MoreFromYourPensionPathFormat, _securePolicyNumber);
			var webJourneyResult = await _webDeepLinkJourneyBehavior.GetAuthenticatedWebJourney(path);

			if (webJourneyResult.WebDeepLinkJourneyStatus == WebDeepLinkJourneyStatus.Success)
			{
				_webNavigator.OpenUrlInternally(webJourneyResult.Uri.AbsoluteUri);
			}
		}
	}

	/// <summary>
	/// Carries which tap raised UserEvent: CallUsTapped or GoToWebsiteTapped.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public class HelpPolicyEventArgs : EventArgs
	{
		public HelpPolicyEventType Type { get; }

		public HelpPolicyEventArgs(HelpPolicyEventType type)
		{
			Type = type;
		}
	}
}
