/*
 * Starts and ends an in-app chat and stores whether its onboarding was seen. When the chat
 * component reports the chat as available, it asks the chat service for a token, bounded by the
 * configured API timeout. It then reads the user id claim from that token and pairs it with the
 * stored registered user's name to authenticate the component. On success it publishes an event
 * carrying a deferred call that opens the chat with the caller's metadata. Every failure path
 * publishes an error event and never throws a status back to the caller.
 */
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Components.AsyncChat;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.AsyncChat;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.AsyncChat;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.AsyncChat
{
    public class AsyncChatBehavior : IAsyncChatBehavior
    {
        private const string UserIdClaimKey = "userId";
        /// <summary>
        /// Stands in for the first and last name when no registered user is stored, so a ChatUser
        /// can still be built.
        /// </summary>
        private const string ErrorMissingData = "Error";

        /// <summary>
        /// Both properties forward to the component on each read; nothing is cached here.
        /// </summary>
        public bool IsChatAvailable => _asyncChatComponent.IsChatAvailable;
        public bool HasUnreadMessages => _asyncChatComponent.HasUnreadMessages;

        private readonly IAsyncChatService _asyncChatService;
        private readonly IAsyncChatComponent _asyncChatComponent;
        private readonly IDeviceInfo _deviceInfo;
        private readonly ICancellationTokenSourceProvider _tokenSourceProvider;
        private readonly ServerConfiguration _serverConfig;
        private readonly IEventBusPublisher _eventBusPublisher;
        private readonly IBasicRepository<AppUser> _userRepository;
        private readonly IBasicRepository<AppFlags> _appFlagsRepository;

        public AsyncChatBehavior(
            IAsyncChatService asyncChatService,
            IAsyncChatComponent asyncChatComponent,
            IDeviceInfo deviceInfo,
            IBasicRepository<AppUser> userRepository,
            ICancellationTokenSourceProvider tokenSourceProvider,
            ServerConfiguration serverConfig,
            IEventBusPublisher eventBusPublisher,
            IBasicRepository<AppFlags> appFlagsRepository)
        {
            _asyncChatService = asyncChatService;
            _asyncChatComponent = asyncChatComponent;
            _deviceInfo = deviceInfo;
            _userRepository = userRepository;
            _tokenSourceProvider = tokenSourceProvider;
            _serverConfig = serverConfig;
            _eventBusPublisher = eventBusPublisher;
            _appFlagsRepository = appFlagsRepository;
        }

        /// <summary>
        /// Callers learn about unavailability or a failed login only through AsyncChatErrorEvent on
        /// the bus, not through the returned task.
        /// </summary>
        public async Task StartChat(IDictionary<string, object> metadata)
        {
            if (IsChatAvailable)
            {
                await GetChatToken(metadata);
            }
            else
            {
                _eventBusPublisher.PublishEvent(new AsyncChatErrorEvent());
            }
        }

        /// <summary>
        /// Does nothing when the chat is not available.
        /// </summary>
        public void EndChat()
        {
            if (IsChatAvailable)
            {
                _asyncChatComponent.CloseChat();
            }
        }

        public async Task<bool> HasSeenOnboarding()
        {
            var result = await _appFlagsRepository.Get<AppFlags>();
            return result.AsyncChatOnboardingSeen;
        }

        /// <summary>
        /// Read-modify-write: the other flags on the loaded AppFlags are saved back unchanged.
        /// </summary>
        public async Task SetHasSeenOnboarding(bool hasSeenOnboarding)
        {
            var appFlags = await _appFlagsRepository.Get<AppFlags>();
            appFlags.AsyncChatOnboardingSeen = hasSeenOnboarding;
            await _appFlagsRepository.Update(appFlags);
        }

        private async Task GetChatToken(IDictionary<string, object> metadata) 
        {
            // The platform's string form is sent in lower case.
            var asyncChatRequest = new AsyncChatRequest(_deviceInfo.Platform.ToString().ToLower());

            // The source is disposed when this method returns, which happens only after the whole
            // authentication chain has finished.
            using var tokenSource = _tokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds);

            var asyncChatResult = await _asyncChatService.AuthenticateUserForChat(asyncChatRequest, tokenSource.Token);
            // A missing ResultData and a null token both count as failure.
            if (asyncChatResult.ResultData?.Token != null)
            {
                await AuthenticateAndOpenChat(asyncChatResult.ResultData.Token, metadata);
            }
            else
            {
                _eventBusPublisher.PublishEvent(new AsyncChatErrorEvent());
            }
        }

        private async Task AuthenticateAndOpenChat(string token, IDictionary<string, object> metadata)
        {
            var user = await _userRepository.Get<RegisteredUser>();
            // This can be null when the token is not a readable JWT or lacks the claim, and the
            // chat user is still built with it.
            var username = ReadUsernameFromJwt(token);

            var chatUser = user != null ?
                new ChatUser(username, user.FirstName, user.LastName) :
                new ChatUser(username, ErrorMissingData, ErrorMissingData);
        
            // Only Success leads to opening the chat; any other status publishes an error.
            var authenticationStatus = await _asyncChatComponent.AuthenticateForChat(chatUser, token);

            if (authenticationStatus == ChatAuthenticationStatus.Success)
            {
                // Opening is deferred: the event carries a callback, so a subscriber decides when
                // OpenChat runs with the caller's metadata.
                _eventBusPublisher.PublishEvent(new AsyncChatAuthenticatedEvent(() => _asyncChatComponent.OpenChat(metadata)));
            }
            else
            {
                _eventBusPublisher.PublishEvent(new AsyncChatErrorEvent());
            }
        }

        private string ReadUsernameFromJwt(string token)
        {
            string username = null;

            var tokenHandler = new JwtSecurityTokenHandler();
            // This guard keeps ReadJwtToken from being reached with a string it cannot parse; such
            // input yields null instead.
            if (tokenHandler.CanReadToken(token))
            {
                var decodedToken = tokenHandler.ReadJwtToken(token);
                // SingleOrDefault gives null when no userId claim is present and throws if more
                // than one is present.
                username = decodedToken.Claims?.SingleOrDefault(clm => clm.Type == UserIdClaimKey)?.Value;
            }

            return username;
        }
    }
}
