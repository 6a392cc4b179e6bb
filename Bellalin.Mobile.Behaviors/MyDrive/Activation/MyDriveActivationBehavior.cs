/*
 * Manages MyDrive activation, keeping the activation id on the stored AppUser. Activate tries
 * sources in order: an id already on the user, then a MyDrive value-added service reference from
 * the customer, and only then the activation service. In that last case it stores the returned id
 * and starts trip recording. IsActivated reads the same stored id, and Deactivate calls the
 * deactivation service with a token sized from the API's default timeout.
 */
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Configuration.Secure;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Behaviors.Errors;
using Bellalin.Mobile.Components.MyDrive;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.MyDrive;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.MyDrive;

namespace Bellalin.Mobile.Behaviors.MyDrive.Activation
{
    using Customer = Bellalin.Mobile.Models.Customer.Customer;
    public class MyDriveActivationBehavior : IMyDriveActivationBehavior
    {
        /// <summary>
        /// Matched against value-added service names to find the MyDrive entry.
        /// </summary>
        private const string MyDrive = "MyDrive";
        /// <summary>
        /// Stripped from a value-added service reference before it is stored as the activation id.
        /// </summary>
        private const string ReferencePrefix = "MD";
        private readonly IBasicRepository<AppUser> _appUserRepository;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly IMyDriveDeactivationService _deactivationService;
        private readonly IMyDriveActivationService _myDriveActivationService;
        private readonly ServerConfiguration _serverConfig;
        private readonly IServiceToDomainErrorMapper _serviceToDomainErrorMapper;
        private readonly IMyDriveTripRecordingComponent _tripRecordingComponent;
        private readonly IBasicRepository<Customer> _customerRepository;

        public MyDriveActivationBehavior(IMyDriveActivationService myDriveActivationService,
                                         IMyDriveDeactivationService deactivationService,
                                         IMyDriveTripRecordingComponent tripRecordingComponent,
                                         IBasicRepository<AppUser> appUserRepository,
                                         ICancellationTokenSourceProvider cancellationTokenSourceProvider,
                                         IServiceToDomainErrorMapper serviceToDomainErrorMapper,
                                         IBasicRepository<Customer> customerRepository,
                                         ServerConfiguration serverConfig)
        {
            _myDriveActivationService = myDriveActivationService;
            _deactivationService = deactivationService;
            _tripRecordingComponent = tripRecordingComponent;
            _appUserRepository = appUserRepository;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _serviceToDomainErrorMapper = serviceToDomainErrorMapper;
            _customerRepository = customerRepository;
            _serverConfig = serverConfig;
        }

        public async Task<bool> IsActivated()
        {
            AppUser appUser = await _appUserRepository.Get<AppUser>();

            // True only when an id is stored; null or empty counts as not activated.
            return appUser.MyDriveActivationId.IsNotNullOrEmpty();
        }

        public async Task<Result<MyDriveActivationResult>> Activate()
        {
            AppUser appUser = await _appUserRepository.Get<AppUser>();
            Customer customer = await _customerRepository.Get<Customer>();
            // Takes the first service whose Name equals the MyDrive constant exactly; no match
            // yields null.
            string valueAddedServiceReference = customer.ValueAddedServices.FirstOrDefault(v => v.Name == MyDrive)?.Reference;

            // Any non-null stored id is returned as is, without contacting the service or updating
            // the repository.
            if (appUser.MyDriveActivationId is { } id)
            {
                return new Result<MyDriveActivationResult>(new MyDriveActivationResult(id));
            }

            if (valueAddedServiceReference is not null)
            {
                // This path stores the reference-derived id, but unlike GetResultFromService it
                // does not call the trip recording component.
                return new Result<MyDriveActivationResult>(new MyDriveActivationResult(await UpdateAppUserActivationId(appUser, valueAddedServiceReference)));
            }

            return await GetResultFromService(appUser);
        }

        public async Task<bool> Deactivate()
        {
            Services.ServiceResult result = await _deactivationService.Deactivate(_cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds)
                                                                                                                  .Token);

            // Success is judged only by the absence of an error on the service result.
            return result.Error == null;
        }

        private async Task<string> UpdateAppUserActivationId(AppUser appUser, string id)
        {
            // Replace removes every occurrence of the prefix, not only a leading one: "MD12345"
            // becomes "12345".
            string myDriveId = id.Replace(ReferencePrefix, string.Empty);
            appUser.MyDriveActivationId = myDriveId;
            // The id is persisted before being returned, so later IsActivated and Activate calls
            // take the stored-id path.
            await _appUserRepository.Update(appUser);
            return myDriveId;
        }

        private async Task<Result<MyDriveActivationResult>> GetResultFromService(AppUser appUser)
        {
            // The using declaration disposes the token source when this method returns, after the
            // service call has completed.
            using var cancellationToken = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api
                                                                                                                   .DefaultTimeoutSeconds);
            ServiceResult<MyDriveActivationServiceResult> result = await _myDriveActivationService.Activate(cancellationToken.Token);
            // Requires both result data and a non-empty activation id. A null ResultData makes the
            // comparison false instead of throwing.
            if (result.ResultData?.ActivationId.IsNotNullOrEmpty() == true)
            {
                string id = await UpdateAppUserActivationId(appUser, result.ResultData.ActivationId);
                // Trip recording starts with the prefix-stripped id, after that id has been saved
                // on the user.
                _tripRecordingComponent.Activate(id);
                return new Result<MyDriveActivationResult>(new MyDriveActivationResult(id));
            }

            // Any other outcome becomes a domain error via the mapper. If result.Error is null,
            // the mapper yields an UnknownError.
            return new Result<MyDriveActivationResult>(_serviceToDomainErrorMapper.MapServiceError(result.Error));
        }
    }
}
