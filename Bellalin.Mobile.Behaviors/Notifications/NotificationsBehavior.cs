/*
 * Decides whether to show the notification permission prompt, records the user's acceptance and
 * hands push registration to the push registrator. The prompt decision reads the device
 * authorization state under a one-slot semaphore, then checks the stored user activity and finally
 * the platform. It returns true only on iOS, when the device state is Undetermined and the
 * permission prompt has not yet been shown.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Components.Notifications;
using Bellalin.Mobile.Components.Notifications.Push;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Repositories;
using System.Threading;

namespace Bellalin.Mobile.Behaviors.Notifications
{
    using Customer = Bellalin.Mobile.Models.Customer.Customer;
    public class NotificationsBehavior : INotificationsBehavior
    {
        private const int MaxLoginCount = 5;
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IDeviceNotificationSettingsComponent _deviceNotificationSettingsComponent;
        private readonly IPushRegistrator _pushRegistrator;
        private readonly IBasicRepository<UserActivity> _userActivityRepository;
        private readonly IBasicRepository<UserDecisions> _userDecisionsRepository;
        /// <summary>
        /// Created with one slot, so at most one authorization-state read on this instance holds
        /// the semaphore at a time.
        /// </summary>
        private SemaphoreSlim _semaphore;

        public NotificationsBehavior(IBasicRepository<UserActivity> userActivityRepository,
                                     IBasicRepository<UserDecisions> userDecisionsRepository,
                                     IBasicRepository<Customer> customerRepository,
                                     IPushRegistrator pushRegistrator,
                                     IDeviceInfo deviceInfo,
                                     IDeviceNotificationSettingsComponent deviceNotificationSettingsComponent)
        {
            _userActivityRepository = userActivityRepository;
            _userDecisionsRepository = userDecisionsRepository;
            _pushRegistrator = pushRegistrator;
            _customerRepository = customerRepository;
            _deviceInfo = deviceInfo;
            _deviceNotificationSettingsComponent = deviceNotificationSettingsComponent;
            _semaphore = new SemaphoreSlim(1); 
        }

        public async Task<bool> ShouldPromptUserForNotifications()
        {
            // Starts as Undetermined and is overwritten inside the task. The task is awaited
            // before the value is read.
            DeviceNotificationAuthorizationState deviceAuthorizationState = DeviceNotificationAuthorizationState.Undetermined;

            await Task.Run(async () =>
                                  {
                                      _semaphore.Wait();

                                      deviceAuthorizationState = await _deviceNotificationSettingsComponent.GetAuthorizationState();

                                      _semaphore.Release();
                                  });
            
            bool shouldPromptUser = deviceAuthorizationState == DeviceNotificationAuthorizationState.Undetermined;
            // The user activity is read only when the device state is Undetermined. Any other
            // state returns false without touching the repository.
            if (shouldPromptUser) shouldPromptUser = await HasUserAcceptedNotificationPrompt();
     
            // For example, an Undetermined state with the prompt not yet shown gives true on iOS
            // and false on any other platform.
            return shouldPromptUser && _deviceInfo.Platform == Platform.iOS;
        }

        public async Task UserDidAcceptNotifications()
        {
            // The stored decisions record is changed in place and written back, so its other
            // fields keep their stored values.
            UserDecisions userDecisions = await _userDecisionsRepository.Get<UserDecisions>();
            userDecisions.NotificationsAccepted = true;
            await _userDecisionsRepository.Update(userDecisions);
        }

        public void RegisterUserForNotifications() =>
            _pushRegistrator.RegisterForPushMessaging();

        private async Task<bool> HasUserAcceptedNotificationPrompt()
        {
            UserActivity userActivity = await _userActivityRepository.Get<UserActivity>();

            // Returns true while NotificationsPermissionShown is false, that is, before the prompt
            // has been recorded as shown.
            return !userActivity.NotificationsPermissionShown;
        }
    }
}
