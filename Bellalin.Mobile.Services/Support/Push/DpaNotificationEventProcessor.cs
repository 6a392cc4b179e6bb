/*
 * Turns push and silent notification events that carry a Dpa unlock payload into app actions. For
 * a clicked push, the converted check result is written to the UserActivity record, along with
 * whether a customer exists, and on Android a ShowRequiredStartupEvent is then published. For a
 * silent notification with both title and message, the same text is raised again as a local
 * notification carrying the original metadata. Metadata the converter cannot turn into a payload
 * is ignored.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Push;
using Bellalin.Mobile.Application.Support.Streams;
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
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly IBasicRepository<UserActivity> _userActivityRepository;
        private readonly IDpaUnlockPushPayloadConverter _dpaUnlockPushPayloadConverter;
        private readonly IEventBusPublisher _eventBusPublisher;

        public DpaNotificationEventProcessor(INotificationGenerator notificationGenerator,
            IDeviceInfo deviceInfo,
            IBasicRepository<Customer> customerRepository,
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
            // A null from the converter means the metadata is not a Dpa unlock payload, and the
            // caller receives null.
            var convertedPayload = _dpaUnlockPushPayloadConverter.Convert(pushNotificationClickedEvent.Metadata);
            if (convertedPayload != null)
            {
                return await ProcessPushPayload(convertedPayload);
            }
            return null;
        }

        /// <summary>
        /// Unlike the push path, this neither touches the repositories nor publishes events. It
        /// only raises a local notification.
        /// </summary>
        public void ProcessSilentNotificationEvent(SilentNotificationReceivedEvent silentNotificationReceivedEvent)
        {
            var convertedPayload =  _dpaUnlockPushPayloadConverter.Convert(silentNotificationReceivedEvent.Metadata);
            if (convertedPayload != null)
            {
                // Both title and message must be non-null, otherwise no notification is shown.
                if (convertedPayload.Title != null && convertedPayload?.Message != null)
                {
                    SendLocalNotification(convertedPayload.Title,
                        convertedPayload.Message,
                        silentNotificationReceivedEvent.Metadata);
                }
            }
        }

        /// <summary>
        /// Returns the payload's check result in every case, including UnsupportedMessageType,
        /// which is only logged and not stored.
        /// </summary>
        private async Task<DpaCheckResult?> ProcessPushPayload(DpaUnlockPushPayload pushPayload)
        {
            DpaCheckResult checkResult = pushPayload.CheckResult;

            switch (checkResult)
            {
                case DpaCheckResult.UnsupportedMessageType:
                    Logger.Log("Unsupported message type encountered");
                    break;
                default:
                    await ShowUnlockResult(checkResult);
                    break;
            }

            return checkResult;
        }

        private async Task ShowUnlockResult(DpaCheckResult unlockResultType)
        {
            // The stored UserActivity is read, changed and written back, so it must already exist.
            UserActivity userActivity = await _userActivityRepository.Get();
            userActivity.DpaCheckResult = unlockResultType;
            // DpaUnlockResultShowLogout is true exactly when a Customer record is stored.
            userActivity.DpaUnlockResultShowLogout = await _customerRepository.Get() != null;
            // Saving happens before the Android event is published, so the stored result is in
            // place when that event is handled.
            await _userActivityRepository.Update(userActivity);

            // Only Android publishes the startup event; on other platforms the stored values are
            // the only effect.
            if (_deviceInfo.Platform == Platform.Android)
            {
                _eventBusPublisher.PublishEvent(new ShowRequiredStartupEvent());
            }
        }

        /// <summary>
        /// Wraps the text and the event's metadata dictionary in a LocalNotification and passes it
        /// to the notification generator.
        /// </summary>
        private void SendLocalNotification(string title, string message, IDictionary<string, string> data)
        {
            LocalNotification localNotification = new LocalNotification()
            {
                Title = title,
                Message = message,
                Data = data
            };

            _notificationGenerator.SendLocalNotification(localNotification);
        }
    }
}
