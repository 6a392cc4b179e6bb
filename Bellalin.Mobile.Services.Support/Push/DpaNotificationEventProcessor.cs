/*
 * Handles DPA unlock push events. A clicked push's metadata is converted into a
 * DpaUnlockPushPayload; a known check result is stored on the persisted UserActivity, together
 * with whether a customer record exists, and on iOS a startup event is then published. A silent
 * push that carries both a title and a message is re-raised as a local notification, which carries
 * the original metadata. A null payload ends either path quietly, and an Unknown result is only
 * logged.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Push;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Components.Notifications;
using Bellalin.Mobile.Components.Notifications.Models;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Authentication;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Events.Notifications;
using Bellalin.Mobile.Repositories;

namespace Bellalin.Mobile.Services.Support.Push
{
    public class DpaNotificationEventProcessor : IDpaNotificationEventProcessor
    {
        private readonly INotificationGenerator _notificationGenerator;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IBasicRepository<Models.Customer.Customer> _customerRepository;
        private readonly IBasicRepository<UserActivity> _userActivityRepository;
        private readonly IDpaUnlockPushPayloadConverter _dpaUnlockPushPayloadConverter;
        private readonly IEventBusPublisher _eventBusPublisher;

        public DpaNotificationEventProcessor(
            INotificationGenerator notificationGenerator,
            IDeviceInfo deviceInfo,
            IBasicRepository<Models.Customer.Customer> customerRepository,
            IBasicRepository<UserActivity> userActivityRepository,
            IDpaUnlockPushPayloadConverter dpaUnlockPushPayloadConverter,
            IEventBusPublisher eventBusPublisher)
        {
            _notificationGenerator = notificationGenerator;
            _deviceInfo = deviceInfo;
            _customerRepository = customerRepository;
            _userActivityRepository = userActivityRepository;
            _dpaUnlockPushPayloadConverter = dpaUnlockPushPayloadConverter;
            _eventBusPublisher = eventBusPublisher;
        }

        public async Task<DpaCheckResult?> ProcessPushNotificationEvent(PushNotificationClickedEvent pushNotificationClickedEvent)
        {
            var convertedPayload = _dpaUnlockPushPayloadConverter.Convert(pushNotificationClickedEvent.Metadata);

            // When the metadata does not convert into a payload, default here is null, so callers
            // get no check result.
            return convertedPayload != null ? await ProcessPushPayload(convertedPayload) : default;
        }

        public void ProcessSilentNotificationEvent(SilentNotificationReceivedEvent silentNotificationReceivedEvent)
        {
            var parsedPayload = _dpaUnlockPushPayloadConverter.Convert(silentNotificationReceivedEvent.Metadata);
            // Both Title and Message must be present; otherwise nothing is shown. The original
            // metadata dictionary is passed along as the local notification's data.
            if (parsedPayload?.Title != null && parsedPayload?.Message != null)
            {
                SendLocalNotification(parsedPayload.Title, parsedPayload.Message, silentNotificationReceivedEvent.Metadata);
            }
        }

        private async Task<DpaCheckResult?> ProcessPushPayload(DpaUnlockPushPayload pushPayload)
        {
            var dpaCheckResult = pushPayload.CheckResult;

            // Unknown is logged and still returned to the caller, but it skips ShowUnlockResult,
            // so the stored UserActivity keeps its previous DPA state.
            if (dpaCheckResult == DpaCheckResult.Unknown)
            {
                Logger.Log("Unsupported message type encountered");
            }
            else
            {
                await ShowUnlockResult(dpaCheckResult);
            }

            return dpaCheckResult;
        }

        private async Task ShowUnlockResult(DpaCheckResult unlockResultType)
        {
            var userActivity = await _userActivityRepository.Get<UserActivity>();
            userActivity.DpaCheckResult = unlockResultType;
            // The logout flag is true exactly when the customer repository returns a customer.
            userActivity.DpaUnlockResultShowLogout = (await _customerRepository.Get<Models.Customer.Customer>()) != null;

            await _userActivityRepository.Update<UserActivity>(userActivity);

            // The update above is awaited first, so on iOS the stored result and logout flag are
            // already saved when ShowRequiredStartupEvent is published. Other platforms publish
            // nothing here.
            if (_deviceInfo.Platform == Platform.iOS)
            {
                _eventBusPublisher.PublishEvent(new ShowRequiredStartupEvent());
            }
        }

        private void SendLocalNotification(string title, string message, IDictionary<string, string> data)
        {
            var localNotification = new LocalNotification
            {
                Title = title,
                Message = message,
                Data = data
            };
            _notificationGenerator.SendLocalNotification(localNotification);
        }
    }
}
