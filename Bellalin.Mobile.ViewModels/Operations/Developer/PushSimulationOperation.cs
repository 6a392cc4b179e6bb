/*
 * Offers a developer page of buttons that each raise a local notification carrying a fixed
 * payload, so push handling can be tried on the device without a server. CreateElements calls
 * CreateOptions, which reads the stored push token, creates a policy number input and wires one
 * async command per push type. The input callback OnPolicyNumberInput stores the number and builds
 * the renewal deep link data, and SendSimulatedDeepLinkPush later reads both fields, so the policy
 * push depends on text having been entered first. Every send builds a LocalNotification with a
 * random id from GetUniqueId and hands it to the notification generator.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Notifications.Models;
using Bellalin.Mobile.Components.Notifications;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Developer
{
    /// <summary>
    /// A developer mode operation that simulates push messages to the device
    /// </summary>
    public class PushSimulationOperation : BaseViewModelOperation, IElementViewModelOperation<ElementViewModelOperationModel>
    {
        private readonly INotificationGenerator _notificationGenerator;
        private readonly ISimplePopupPresenter _popupPresenter;
        /// <summary>
        /// Used only in CreateOptions, to read the stored push token so it can be displayed.
        /// </summary>
        private readonly IBasicRepository<AppPushToken> _pushTokenRepository;

        private const string NotificationDpaTitle = "DPA push";
        private const string NotificationDpaSuccessMessage = "DPA success unlock push!";
        private const string NotificationDpaFailureMessage = "DPA failure unlock push!";
        private const string NotificationUrlTitle = "URL push";
        private const string NotificationUrlMessage = "You've simulated a URL push!";
        private const string NotificationCampaignTitle = "Campaign push";
        private const string NotificationCampaignMessage = "This push will only send analytics";
        private const string NotificationSubtitle = "Go on, give me a click";
        private const string NotificationDetailMessage = "Go on, give me a click. This should open the URL";
        private const string ProductRenewalTitle = "Product Renewal";
        private const string ProductRenewalMessage = "Thank you for renewing your product with SolsaVia. You can view your documention within you SolsaVia app.";
        private const string ProductRenewalSubTitle = "";

        /// <summary>
        /// These payload dictionaries become the notification Data; each key is what the receiving
        /// handler inspects to decide how to treat the simulated push.
        /// </summary>
        private readonly IDictionary<string, string> _campaignData = new Dictionary<string, string> { { "campaign_code", "7357c4mp416nc0d3123" } };
        private readonly IDictionary<string, string> _deepLinkUrlData = new Dictionary<string, string> { { "deep_link_uri", "https://www.bbc.co.uk/news" } };
        /// <summary>
        /// The failure and success payloads differ only in checkResult and message, so the DPA
        /// handler sees the same type for both and branches on the result.
        /// </summary>
        private readonly IDictionary<string, string> _dpaFailureData = new Dictionary<string, string>
        {
            { "type", "DPA2SelfieUnlock" },
            { "checkResult", "Failure" },
            { "message", "Your policy has not been unlocked" },
            { "title", "Photo unlock result" }
        };
        private readonly IDictionary<string, string> _dpaSuccessData = new Dictionary<string, string>
        {
            { "type", "DPA2SelfieUnlock" },
            { "checkResult", "Success" },
            { "message", "Your policy has been unlocked" },
            { "title", "Photo unlock result" }
        };
        /// <summary>
        /// Stays null until OnPolicyNumberInput runs, and is rebuilt on every input change.
        /// </summary>
        private IDictionary<string, string> _deepLinkRenewalUrlData;
        /// <summary>
        /// Written together with _deepLinkRenewalUrlData in OnPolicyNumberInput;
        /// SendSimulatedDeepLinkPush checks this value before it uses that dictionary.
        /// </summary>
        private string _policyNumber;

        /// <summary>
        /// Replaced with a new input each time CreateOptions runs, so it always refers to the input
        /// shown on the most recent page.
        /// </summary>
        private ElementInteractiveTextInputViewModel _policyNumberInput;

        public PushSimulationOperation(
            INotificationGenerator notificationGenerator,
            ISimplePopupPresenter popupPresenter,
            IBasicRepository<AppPushToken> pushTokenRepository)
        {
            _notificationGenerator = notificationGenerator;
            _popupPresenter = popupPresenter;
            _pushTokenRepository = pushTokenRepository;
        }

        /// <summary>
        /// Create the view model elements which consist of buttons which render a particular push message.
        /// When a button is tapped, the operation immediately generates a local notification, which is in turn received by our
        /// notification service, which is where the local notification is handled as though it came from the server.
        /// </summary>
        public IList<ElementCollectionViewModel> CreateElements(ElementViewModelOperationModel context)
        {
            // The context argument is not used; every option goes into one collection.
            return new List<ElementCollectionViewModel>
            {
                new ElementCollectionViewModel { Elements = CreateOptions() }
            };
        }

        private IList<ElementViewModel> CreateOptions()
        {
            // The input's callback is OnPolicyNumberInput, which keeps the policy number and deep
            // link data in step with what is typed.
            _policyNumberInput = new ElementInteractiveTextInputViewModel("Enter the policy number", OnPolicyNumberInput, true, null, null, null, false, new ElementMargins(ElementMargin.Bottom));
            // Blocks on the repository read so the elements can be built synchronously; the result
            // may be null, which the check below allows for.
            var appPushTokenRepository = _pushTokenRepository.Get<AppPushToken>().GetAwaiter().GetResult();

            var elements = new List<ElementViewModel>();

            // The token label and value are added only when a token has been stored, so a device
            // that never registered shows just the push buttons.
            if (appPushTokenRepository?.Token != null)
            {
                elements.Add(new ElementTextViewModel("Adobe registration token"));
                elements.Add(new ElementTextInputViewModel(appPushTokenRepository.Token));
            }

            // List order is display order: the policy input sits directly above the Deep Link Push
            // button that depends on it.
            elements.AddRange(new List<ElementViewModel>
            {
                new ElementTextViewModel("Policy Deep Link"),
                _policyNumberInput,
                new ElementActionViewModel(
                    new NonMvvmCrossAsyncCommand<string>(SendSimulatedDeepLinkPush),
                    CallToActionStyleType.ActionTitleWithHintBelow,
                    "Deep Link Push",
                    null,
                    ElementTextStyle.Small),
                new ElementTextViewModel("DPA Unlock"),
                new ElementActionViewModel(
                    new NonMvvmCrossAsyncCommand<string>(SendSimulatedDpaSuccessPush),
                    CallToActionStyleType.ActionTitleWithHintBelow,
                    "DPA Success Push",
                    null,
                    ElementTextStyle.Small),
                new ElementActionViewModel(
                    new NonMvvmCrossAsyncCommand<string>(SendSimulatedDpaFailurePush),
                    CallToActionStyleType.ActionTitleWithHintBelow,
                    "DPA Failure Push",
                    null,
                    ElementTextStyle.Small),
                new ElementTextViewModel("URL"),
                new ElementActionViewModel(
                    new NonMvvmCrossAsyncCommand<string>(SendSimulatedUrlPush),
                    CallToActionStyleType.ActionTitleWithHintBelow,
                    "URL Push",
                    null,
                    ElementTextStyle.Small),
                new ElementTextViewModel("Campaign"),
                new ElementActionViewModel(
                    new NonMvvmCrossAsyncCommand<string>(SendSimulatedCampaignPush),
                    CallToActionStyleType.ActionTitleWithHintBelow,
                    "Campaign Push",
                    null,
                    ElementTextStyle.Small)
            });

            return elements;
        }

        /// <summary>
        /// The context argument is ignored. For a policy number of 12345 the stored data becomes
        /// deep_link_uri mapped to the app's policy URI ending in /policy/12345.
        /// </summary>
        private void OnPolicyNumberInput(string context, string policyNumber)
        {
            // Kept so SendSimulatedDeepLinkPush can tell whether a number has been entered.
            _policyNumber = policyNumber;
            var renewalDeepLink = $"solsavia://app/policy/{policyNumber}";
            _deepLinkRenewalUrlData = new Dictionary<string, string> { { "deep_link_uri", renewalDeepLink } };
        }

        /// <summary>
        /// The send is synchronous; returning a completed task only fits the
        /// NonMvvmCrossAsyncCommand signature.
        /// </summary>
        private Task SendSimulatedDpaSuccessPush(string context)
        {
            _notificationGenerator.SendLocalNotification(GetDpaNotification());
            return Task.CompletedTask;
        }

        private Task SendSimulatedDpaFailurePush(string context)
        {
            _notificationGenerator.SendLocalNotification(GetDpaNotification(false));
            return Task.CompletedTask;
        }

        /// <summary>
        /// Called with no argument for the success push and with false for the failure push; it
        /// assigns the same field dictionary instance to every notification it builds.
        /// </summary>
        private LocalNotification GetDpaNotification(bool isSuccess = true)
        {
            return new LocalNotification
            {
                Data = isSuccess
                    ? _dpaSuccessData
                    : _dpaFailureData,
                Title = NotificationDpaTitle,
                Message = isSuccess
                    ? NotificationDpaSuccessMessage
                    : NotificationDpaFailureMessage,
                SubTitle = NotificationSubtitle,
                UniqueId = GetUniqueId()
            };
        }

        /// <summary>
        /// Uses the fixed deep link URL payload, so the handler receives a URL to open rather than
        /// a policy link.
        /// </summary>
        private Task SendSimulatedUrlPush(string context)
        {
            _notificationGenerator.SendLocalNotification(new LocalNotification
            {
                Data = _deepLinkUrlData,
                Title = NotificationUrlTitle,
                Message = NotificationUrlMessage,
                SubTitle = NotificationDetailMessage,
                UniqueId = GetUniqueId()
            });
            return Task.CompletedTask;
        }

        /// <summary>
        /// Carries only the campaign code entry, with no deep link key.
        /// </summary>
        private Task SendSimulatedCampaignPush(string context)
        {
            _notificationGenerator.SendLocalNotification(new LocalNotification
            {
                Data = _campaignData,
                Title = NotificationCampaignTitle,
                Message = NotificationCampaignMessage,
                SubTitle = NotificationDetailMessage,
                UniqueId = GetUniqueId()
            });
            return Task.CompletedTask;
        }

        /// <summary>
        /// Needs a policy number from the input field; otherwise the button does nothing and no
        /// notification is raised.
        /// </summary>
        private Task SendSimulatedDeepLinkPush(string context)
        {
            // The data dictionary is built in the same callback that sets _policyNumber, so when
            // this check passes, the payload holds a link for that same number.
            if (_policyNumber.IsNotNullOrEmpty())
            {
                _notificationGenerator.SendLocalNotification(new LocalNotification
                {
                    Data = _deepLinkRenewalUrlData,
                    Title = ProductRenewalTitle,
                    Message = ProductRenewalMessage,
                    SubTitle = ProductRenewalSubTitle,
                    UniqueId = GetUniqueId()
                });
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// This does not guarantee uniqness of 'uniqueId'.
        /// This is currently required so that IOS Does not overwrite the original push with a new push with the same Id
        /// </summary>
        /// <returns>A non-negative int below 1073741823</returns>
        private int GetUniqueId()
        {
            // A new Random is created per call, so successive ids are independent draws and may
            // repeat.
            return new Random().Next(1073741823);
        }
    }
}
