/*
 * Runs a forgotten-username lookup with a timeout taken from the server API configuration, and
 * brackets it with started and completed events on the event bus. The service response becomes a
 * ForgottenUsernameResult. No-internet and Portcullis errors get their own statuses, and every
 * other outcome passes through as the service's result data.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Models.Authentication;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Authentication.Recovery;
using Bellalin.Mobile.Services.Http.Errors;

namespace Bellalin.Mobile.Behaviors.Authentication.Recovery
{
	public class ForgottenUsernameBehavior : IForgottenUsernameBehavior
	{
		readonly IForgottenUsernameService _forgottenUsernameService;
		readonly IEventBusPublisher _eventBusPublisher;
		readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
		readonly ServerConfiguration _serverConfig;

		public ForgottenUsernameBehavior(IForgottenUsernameService forgottenUsernameService,
			IEventBusPublisher eventBusPublisher,
			ICancellationTokenSourceProvider cancellationTokenSourceProvider,
			ServerConfiguration serverConfig)
		{
			_forgottenUsernameService = forgottenUsernameService;
			_eventBusPublisher = eventBusPublisher;
			_cancellationTokenSourceProvider = cancellationTokenSourceProvider;
			_serverConfig = serverConfig;
		}

		/// <summary>
		/// The started event goes out before any await, so listeners see it even if the call then
		/// runs for the full timeout. The completed event carries the same result that is returned.
		/// </summary>
		public async Task<ForgottenUsernameResult> ForgottenUsername(string firstName, string lastName, DateTime dateOfBirth, string postcode)
		{
			_eventBusPublisher.PublishEvent(new ForgottenUsernameStartedEvent());

			ForgottenUsernameResult result;

			// The timeout is the API's DefaultTimeoutSeconds, and the source is disposed once the
			// response has been mapped.
			using (var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds))
			{
				var response = await _forgottenUsernameService.ForgottenUsername(firstName, lastName, dateOfBirth, postcode, cancellationTokenSource.Token);

				// Errors are checked before ResultData. A no-internet or Portcullis error gives a
				// result with a null second argument, and any other error type falls through to
				// response.ResultData unchanged.
				result = response.Error is NoInternetConnectionServiceError
					? new ForgottenUsernameResult(ForgottenUsernameStatus.NoInternetConnection, null)
					: response.Error is PortcullisDetectedServiceError
						? new ForgottenUsernameResult(ForgottenUsernameStatus.PortcullisDetectedError, null)
						: response.ResultData;
			}

			_eventBusPublisher.PublishEvent(new ForgottenUsernameCompletedEvent(result));

			return result;
		}
	}
}
