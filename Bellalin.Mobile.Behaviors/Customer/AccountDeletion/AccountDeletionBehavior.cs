/*
 * Submits an account deletion request for the stored customer. It loads the customer and sends
 * their name and email, together with the given contact number and availability, to the deletion
 * service under a timeout-bound cancellation token. It then turns the service outcome into a
 * Result. Service errors come back as domain errors through the error mapper rather than as
 * exceptions.
 */
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Behaviors.Errors;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Customer.AccountDeletion;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Customer.AccountDeletion
{
    public class AccountDeletionBehavior : IAccountDeletionBehavior
    {
        private readonly IBasicRepository<Models.Customer.Customer> _customerRepository;
        private readonly IAccountDeletionService _accountDeletionService;
        private readonly ICancellationTokenSourceProvider _tokenSourceProvider;
        private readonly IServiceToDomainErrorMapper _errorMapper;
        private readonly ServerConfiguration _serverConfig;

        public AccountDeletionBehavior(IBasicRepository<Models.Customer.Customer> customerRepository,
                                       IAccountDeletionService accountDeletionService,
                                       ICancellationTokenSourceProvider tokenSourceProvider,
                                       IServiceToDomainErrorMapper errorMapper,
                                       ServerConfiguration serverConfig)
        {
            _customerRepository = customerRepository;
            _accountDeletionService = accountDeletionService;
            _tokenSourceProvider = tokenSourceProvider;
            _errorMapper = errorMapper;
            _serverConfig = serverConfig;
        }

        public async Task<Result> RequestAccountDeletion(string contactNumber, string customerAvailability)
        {
            // Only contactNumber is checked; customerAvailability is passed on as given.
            Throw.IfNullOrEmpty(contactNumber, nameof(contactNumber));

            // The token source lives for this call only and is disposed by the using block. Its
            // timeout comes from the API's DefaultTimeoutSeconds.
            using (var tokenSource = _tokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds))
            {
                // The token is not passed to the repository, so only the service call is bounded
                // by the timeout.
                var customer = await _customerRepository.Get<Models.Customer.Customer>();

                var name = customer.Profile.Name;

                var serviceResult = await _accountDeletionService.RequestAccountDeletion(name.FirstName,
                                                                                   name.LastName,
                                                                                   contactNumber,
                                                                                   customer.Profile.Email,
                                                                                   customerAvailability,
                                                                                   tokenSource.Token);

                if (serviceResult.Error == null)
                {
                    // A Result with no error argument is returned when the service reports no
                    // error.
                    return new Result();
                }

                // Any non-null service error is mapped once and wrapped, so callers see only the
                // mapped domain error.
                var mappedError = _errorMapper.MapServiceError(serviceResult.Error);
                return new Result(mappedError);
            }
        }
    }
}
