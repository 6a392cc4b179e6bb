/*
 * Validates fast-track codes and registers users, either with names and email or with a fast-track
 * code, date of birth and marketing choice. Each service call runs under a 30-second token source.
 * Failures become UserRegistrationError or UserRegistrationCodeValidationStatus values through
 * static lookup tables, falling back to ApiServiceError when no entry fits. Both registration
 * paths end in ProcessRegistrationStatus, which on success replaces the stored RegisteredUser.
 * Outcomes are published on a property-injected event bus and skipped while it is null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Models.Authentication;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.User;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Authentication.Registration;
using Bellalin.Mobile.Services.Authentication.Registration.Models;
using Bellalin.Mobile.Services.Errors;
using Bellalin.Mobile.Services.Http.Errors;
using Type = System.Type;

namespace Bellalin.Mobile.Behaviors.Authentication.Registration
{
	public class UserRegistrationBehavior : IUserRegistrationBehavior
	{
		/// <summary>
		/// A fixed timeout shared by all three service calls here, rather than a configured value.
		/// </summary>
		const int UserRegistrationTimeoutSeconds = 30;

		/// <summary>
		/// Maps a server registration status to the caller-facing error. Unlisted statuses fall
		/// back to ApiServiceError in ParseRegistrationStatus. FastTrackStoreFailure shares the
		/// already-registered-for-user error.
		/// </summary>
		static readonly IDictionary<RegistrationStatus, UserRegistrationError> StatusToErrorMappings = new Dictionary<RegistrationStatus, UserRegistrationError>
		{
			{ RegistrationStatus.MissingPii, UserRegistrationError.ApiServiceError },
			{ RegistrationStatus.EmailMismatch, UserRegistrationError.EmailAddressMismatch },
			{ RegistrationStatus.UserAlreadyRegistered, UserRegistrationError.UsernameAlreadyExist },
			{ RegistrationStatus.PolicyDoesntExist, UserRegistrationError.PolicyDoesntExist },
			{ RegistrationStatus.PolicyHasAlreadyBeenRegisteredToSomeoneElse, UserRegistrationError.PolicyHasAlreadyBeenRegisteredToSomeoneElse },
			{ RegistrationStatus.PolicyHasAlreadyBeenRegisteredForThisUser, UserRegistrationError.PolicyHasAlreadyBeenRegisteredForUser },
			{ RegistrationStatus.FastTrackCodeIsExpired, UserRegistrationError.FastTrackCodeIsExpired },
			{ RegistrationStatus.FastTrackStoreFailure, UserRegistrationError.PolicyHasAlreadyBeenRegisteredForUser }
		};

		/// <summary>
		/// Keyed by the exact runtime type of a transport error, so a subclass of a listed type is
		/// not matched and becomes ApiServiceError.
		/// </summary>
		static readonly IDictionary<Type, UserRegistrationError> ErrorToRegistrationErrorMappings =
			new Dictionary<Type, UserRegistrationError>
			{
				{ typeof(NoInternetConnectionServiceError), UserRegistrationError.NoInternetConnection },
				{ typeof(UnknownConnectionServiceError), UserRegistrationError.Unknown },
				{ typeof(InvalidServerResponseServiceError), UserRegistrationError.InvalidResponse },
				{ typeof(ParseServiceError), UserRegistrationError.SchemaMismatch },
				{ typeof(TimeOutServiceError), UserRegistrationError.ServerTimeOut },
				{ typeof(PortcullisDetectedServiceError), UserRegistrationError.PortcullisDetectedServiceError }
			};

		/// <summary>
		/// Holds the same error types as the registration table, mapped to code-validation
		/// statuses. It is consulted only when the validation service reports an error.
		/// </summary>
		static readonly IDictionary<Type, UserRegistrationCodeValidationStatus> ErrorToCodeValidationErrorMappings =
			new Dictionary<Type, UserRegistrationCodeValidationStatus>
			{
				{ typeof(NoInternetConnectionServiceError), UserRegistrationCodeValidationStatus.NoInternetConnection },
				{ typeof(UnknownConnectionServiceError), UserRegistrationCodeValidationStatus.UnknownError },
				{ typeof(InvalidServerResponseServiceError), UserRegistrationCodeValidationStatus.InvalidResponse },
				{ typeof(ParseServiceError), UserRegistrationCodeValidationStatus.SchemaMismatch },
				{ typeof(TimeOutServiceError), UserRegistrationCodeValidationStatus.ServerTimeOut },
				{ typeof(PortcullisDetectedServiceError), UserRegistrationCodeValidationStatus.PortcullisDetectedServiceError }
			};

		readonly IUserRegistrationService _userRegistrationService;
		readonly IFastTrackRegistrationService _fastTrackRegistrationService;
		readonly IBasicRepository<AppUser> _appUserRepository;
		readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;

		/// <summary>
		/// Set after construction rather than through the constructor, so every publish uses ?. and
		/// silently skips when nothing was injected.
		/// </summary>
		[InjectInto]
		public IEventBusPublisher EventBusPublisher { get; set; }

		public UserRegistrationBehavior(IUserRegistrationService userRegistrationService,
			IFastTrackRegistrationService fastTrackRegistrationService,
			IBasicRepository<AppUser> appUserRepository,
			ICancellationTokenSourceProvider cancellationTokenSourceProvider)
		{
			_userRegistrationService = userRegistrationService;
			_fastTrackRegistrationService = fastTrackRegistrationService;
			_appUserRepository = appUserRepository;
			_cancellationTokenSourceProvider = cancellationTokenSourceProvider;
		}

		/// <summary>
		/// An error from the service takes precedence, and only without one is the result data's
		/// status used. For example, a TimeOutServiceError gives ServerTimeOut and an unlisted
		/// error type gives ApiServiceError. The status is published before it is returned.
		/// </summary>
		public async Task<UserRegistrationCodeValidationStatus> ValidateRegistrationCode(string code)
		{
			using var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(UserRegistrationTimeoutSeconds);

			var validationResult = await _fastTrackRegistrationService.ValidateFastTrackCode(code, cancellationTokenSource.Token);

			UserRegistrationCodeValidationStatus validationStatus;

			if (validationResult.Error != null)
			{
				if (!ErrorToCodeValidationErrorMappings.TryGetValue(validationResult.Error.GetType(), out validationStatus))
				{
					validationStatus = UserRegistrationCodeValidationStatus.ApiServiceError;
				}
			}
			else
			{
				validationStatus = validationResult.ResultData.Status;
			}

			PublishValidationStatusEvent(validationStatus);

			return validationStatus;
		}

		public async Task<RegisterUserResult> RegisterUser(string code, string email, string password, DateTime dateOfBirth, bool marketingOptOut)
		{
			Logger.Log("Starting FastTrack registration", nameof(RegisterUser));

			var sanitizedEmail = email.Trim();

			// The trimmed email serves as both email and username, and the date of birth is sent
			// as a short-date string. No name is set on this path.
			var user = new RegisteredUser
			{
				Email = sanitizedEmail,
				Username = sanitizedEmail,
				Password = password,
				DateOfBirth = dateOfBirth.ToString(DateTimeValueConverterStrings.ShortDateFormatString)
			};

			using var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(UserRegistrationTimeoutSeconds);

			var registrationServiceResult =
				await _fastTrackRegistrationService.RegisterUser(user, code, marketingOptOut, cancellationTokenSource.Token);

			return await ProcessRegistrationStatus(user, registrationServiceResult);
		}

		/// <summary>
		/// Name-based registration. The user carries first and last names instead of a date of
		/// birth, and the call goes to the plain registration service without a code.
		/// </summary>
		public async Task<RegisterUserResult> RegisterUser(string firstName, string lastName, string email, string password)
		{
			Logger.Log("Starting user registration", nameof(RegisterUser));

			var sanitizedEmail = email.Trim();

			var user = new RegisteredUser
			{
				FirstName = firstName,
				LastName = lastName,
				Email = sanitizedEmail,
				Username = sanitizedEmail,
				Password = password
			};

			using var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(UserRegistrationTimeoutSeconds);

			var registrationServiceResult = await _userRegistrationService.RegisterUser(user, cancellationTokenSource.Token);

			return await ProcessRegistrationStatus(user, registrationServiceResult);
		}

		void PublishValidationStatusEvent(UserRegistrationCodeValidationStatus validationStatus)
		{
			// Valid is the only status published as success. Every other status, errors included,
			// goes out as a FastTrackValidationErrorEvent.
			if (validationStatus == UserRegistrationCodeValidationStatus.Valid)
			{
				EventBusPublisher?.PublishEvent(new FastTrackValidationSuccessEvent());
			}
			else
			{
				EventBusPublisher?.PublishEvent(new FastTrackValidationErrorEvent(validationStatus));
			}
		}

		static UserRegistrationError ParseRegistrationStatus(RegistrationStatus registrationStatus)
		{
			if (!StatusToErrorMappings.TryGetValue(registrationStatus, out var userResult))
			{
				userResult = UserRegistrationError.ApiServiceError;
			}

			return userResult;
		}

		/// <summary>
		/// Returns None only when the result data reports Success. Otherwise a status in the result
		/// data is preferred over the error's type when choosing the error.
		/// </summary>
		async Task<RegisterUserResult> ProcessRegistrationStatus(RegisteredUser user,
			ServiceResult<RegistrationResult> registrationServiceResult)
		{
			var result = UserRegistrationError.None;

			if (registrationServiceResult.ResultData?.Status == RegistrationStatus.Success)
			{
				Logger.Log("User registration successful", nameof(ProcessRegistrationStatus));

				// The user is stored before the success event is published, so the stored details
				// are in place when it goes out.
				await StoreUserDetails(user);

				EventBusPublisher?.PublishEvent(new UserRegistrationSuccessEvent());
			}
			else
			{
				Logger.Log("User registration failed", nameof(ProcessRegistrationStatus));

				// A non-success status such as EmailMismatch maps to EmailAddressMismatch. Without
				// result data, the error's type is looked up instead.
				if (registrationServiceResult.ResultData != null)
				{
					result = ParseRegistrationStatus(registrationServiceResult.ResultData.Status);
				}
				else if (!ErrorToRegistrationErrorMappings.TryGetValue(registrationServiceResult.Error.GetType(), out result))
				{
					result = UserRegistrationError.ApiServiceError;
				}

				EventBusPublisher?.PublishEvent(new UserRegistrationErrorEvent(result));
			}

			return new RegisterUserResult()
			{
				UserRegistrationError = result
			};
		}

		async Task StoreUserDetails(RegisteredUser user)
		{
			// Removes any stored RegisteredUser before writing the new one, so only the latest
			// registration's details remain.
			await _appUserRepository.Remove<RegisteredUser>();
			await _appUserRepository
				.Update<RegisteredUser>(user);
		}
	}
}
