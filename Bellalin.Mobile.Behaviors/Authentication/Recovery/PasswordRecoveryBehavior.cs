/*
 * Drives the two password-recovery steps: requesting an activation code for a username and date of
 * birth, then setting a new password with that code. Each call publishes a started event and runs
 * its service call under a token source timed by the API's DefaultTimeoutSeconds. It then maps
 * transport errors to a status and publishes a completed event with that status. Requesting a code
 * also disables biometrics through the OAuth account behavior, whatever the service answered.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Models.Authentication;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Authentication.Recovery;
using Bellalin.Mobile.Services.Http.Errors;

namespace Bellalin.Mobile.Behaviors.Authentication.Recovery
{
	public class PasswordRecoveryBehavior : IPasswordRecoveryBehavior
	{
		readonly IForgottenPasswordService _forgottenPasswordService;
		readonly IUpdatePasswordService _updatePasswordService;
		readonly IEventBusPublisher _eventBusPublisher;
		readonly IOAuthAccountBehavior _oAuthAccountBehavior;
		readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
		readonly ServerConfiguration _serverConfig;

		public PasswordRecoveryBehavior(IForgottenPasswordService forgottenPasswordService,
			IUpdatePasswordService updatePasswordService,
			IEventBusPublisher eventBusPublisher,
			ICancellationTokenSourceProvider cancellationTokenSourceProvider,
			ServerConfiguration serverConfig,
			IOAuthAccountBehavior oAuthAccountBehavior)
		{
			_forgottenPasswordService = forgottenPasswordService;
			_updatePasswordService = updatePasswordService;
			_eventBusPublisher = eventBusPublisher;
			_cancellationTokenSourceProvider = cancellationTokenSourceProvider;
			_serverConfig = serverConfig;
			_oAuthAccountBehavior = oAuthAccountBehavior;
		}

		public async Task<ForgottenPasswordResult> RequestActivationCode(string username, DateTime dateOfBirth, string appName)
		{
			_eventBusPublisher.PublishEvent(new RequestActivationCodeStartedEvent());

			using var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds);

			// Surrounding whitespace is trimmed before sending, so " user1 " and "user1" ask for
			// the same account.
			var sanitizedUsername = username.Trim();
			var response = await _forgottenPasswordService.RequestActivationCode(sanitizedUsername, dateOfBirth, appName, cancellationTokenSource.Token);

			// No-internet and Portcullis errors get their own ForgottenPasswordStatus, and
			// everything else uses the service's ResultData. This mapped value is what the
			// completed event carries.
			var responseStatus = response.Error is NoInternetConnectionServiceError
				? new ForgottenPasswordResult(ForgottenPasswordStatus.NoInternetConnection)
				: response.Error is PortcullisDetectedServiceError
					? new ForgottenPasswordResult(ForgottenPasswordStatus.PortcullisDetectedError)
					: response.ResultData;

			// Biometrics are disabled on every request, successful or not. This happens before the
			// completed event is published, so biometrics are already off when that event goes
			// out.
			await _oAuthAccountBehavior.DisableBiometrics(true);
			_eventBusPublisher.PublishEvent(new RequestActivationCodeCompletedEvent(responseStatus));

			return response.ResultData;
		}

		public async Task<UpdatePasswordResult> UpdatePassword(string activationCode, string newPassword)
		{
			_eventBusPublisher.PublishEvent(new UpdatePasswordStartedEvent());

			using var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds);

			var response = await _updatePasswordService.UpdatePassword(activationCode, newPassword, cancellationTokenSource.Token);

			// Only the no-internet error is mapped here. A Portcullis or any other error falls
			// through to the service's ResultData.
			var responseStatus = response.Error is NoInternetConnectionServiceError
				? new UpdatePasswordResult(UpdatePasswordStatus.NoInternetConnection)
				: response.ResultData;

			_eventBusPublisher.PublishEvent(new UpdatePasswordCompletedEvent(responseStatus));

			return response.ResultData;
		}
	}
}
