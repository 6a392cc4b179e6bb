/*
 * Registers the device for push messaging once a registered user with a customer id exists.
 * RegisterForPushMessaging hands the work to a background task, so it returns at once and failures
 * show up only in the logs. The background path loads the user and checks that Google Play
 * Services are available. It then initialises Firebase and reads the current FCM token. If a token
 * exists, it is stored in the push-token repository, registered with Adobe Campaign Classic under
 * the customer id, and then passed to the async chat component. A lock keeps overlapping calls
 * from running the check-and-register steps at the same time.
 */
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Components.Droid.AsyncChat;
using Bellalin.Mobile.Components.Firebase;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;
using Com.Adobe.Marketing.Mobile;
using Firebase.Iid;
using Firebase.Messaging;
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Components.Notifications.Push.Droid
{
    public class DroidPushRegistrator : IPushRegistrator
    {
        /// <summary>
        /// The application context is captured once, when the object is created, and is used for
        /// the Play Services check.
        /// </summary>
        private readonly Context _applicationContext = Android.App.Application.Context;
        private readonly IBasicRepository<AppUser> _appUserRepository;
        private readonly object _lockObject = new object();
        private readonly IDroidAsyncChatComponent _asyncChatComponent;
        /// <summary>
        /// The availability check is made again on every read; nothing is cached.
        /// </summary>
        private bool IsPlayServicesAvailable => GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(_applicationContext) == ConnectionResult.Success;


        public DroidPushRegistrator(IBasicRepository<AppUser> appUserRepository, IDroidAsyncChatComponent asyncChatComponent)
        {
            _appUserRepository = appUserRepository;
            _asyncChatComponent = asyncChatComponent;
        }


        public void RegisterForPushMessaging()
        {
            // The task is not awaited, and RegisterPush catches its own exceptions so that none
            // escape unobserved.
            Task.Run(async () => await RegisterPush());
        }

        private async Task RegisterPush()
        {
            try
            {
                // The user is loaded before the lock is taken, because C# does not allow await
                // inside a lock statement.
                var appUser = await _appUserRepository.Get<RegisteredUser>();

                // When two calls overlap, their checks and registration run one after the other
                // instead of interleaving.
                lock (_lockObject)
                {
                    // All three conditions must hold; a missing user or an empty CustomerId leads
                    // to the log message below and no registration.
                    if (IsPlayServicesAvailable && appUser != null && appUser.CustomerId.IsNotNullOrEmpty())
                    {
                        try
                        {
                            var firebaseComponent = AppContainerProxy.Instance.GetInstance<IFirebaseComponent>();
                            firebaseComponent.Initialize();
                            RegisterForPushNotifications(appUser.CustomerId);
                        }
                        catch (FirebaseException fex)
                        {
                            Logger.Log("Unable to initialize Firebase", fex);
                        }
                    }
                    else
                    {
                        Logger.Log("Unable to register for push notification,Google Play Services or MDM ID isn't available");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log("Unable to register for push notifications", ex);
            }
        }

        private void RegisterForPushNotifications(string userKey)
        {
            // The token may still be empty before Firebase issues one; FirebaseIdListenerService
            // calls RegisterForPushMessaging again when the token refreshes.
            var token = FirebaseInstanceId.Instance.Token;

            if (token.IsNotNullOrEmpty())
            {
                Logger.Log($"Got FCM Token: {token}");
                // The steps run in a fixed order. If storing the token throws, the Adobe and chat
                // steps are skipped. An Adobe failure is caught inside its own method, so chat
                // registration still runs.
                StorePushToken(token);
                RegisterWithAdobeCampaign(token, userKey);
                RegisterWithAsyncChat(token);
            }
            else
                Logger.Log("FCM token not yet available");
        }

        private void StorePushToken(string deviceToken)
        {
            var appPushTokenRepository = AppContainerProxy.Instance.GetInstance<IBasicRepository<AppPushToken>>();
            var appPushToken = new AppPushToken
            {
                Token = deviceToken
            };
            // The async update is waited on synchronously because this code runs inside the lock,
            // where await cannot be used.
            appPushTokenRepository.Update(appPushToken).GetAwaiter().GetResult();
        }

        private void RegisterWithAdobeCampaign(string registrationToken, string userKey)
        {
            try
            {
                CampaignClassic.RegisterDevice(registrationToken, userKey, null, null);

                Logger.Log(new[] { "Registered with Adobe Campaign:", $"Token: {registrationToken}" });
            }
            catch (Exception ex)
            {
                Logger.Log("Adobe Campaign registration failed", ex);
            }
        }

        /// <summary>
        /// There is no catch here, so exceptions reach the outer catch in RegisterPush.
        /// </summary>
        private void RegisterWithAsyncChat(string registrationToken) =>
            _asyncChatComponent.RegisterForPushNotifications(registrationToken);
    }
}
