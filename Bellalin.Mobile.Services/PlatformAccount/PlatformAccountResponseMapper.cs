/*
 * Converts a platform account REST response into a successful ServiceResult carrying a
 * PlatformAccountResult. Map copies every sub-account and its optional valuation into model
 * objects and builds the top-level account from the response. It then hands the account to
 * MapWorkplace, which may replace the account's workplace with the matching entry from the stored
 * customer. The customer repository is the only state held, and it is read once per Map call,
 * waiting synchronously for the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.PlatformAccount;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services.PlatformAccount.Model;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.PlatformAccount
{
    using Customer = Bellalin.Mobile.Models.Customer.Customer;
    /// <summary>
    /// Implementation of <see cref="IRestServiceResponseMapper{PlatformAccountResponse,PlatformAccountResult}"/>
    /// </summary>
    public class PlatformAccountResponseMapper : IRestServiceResponseMapper<PlatformAccountResponse, PlatformAccountResult>
    {
        #region Fields

        /// <summary>
        /// Supplies the customer whose workplace list MapWorkplace searches.
        /// </summary>
        private readonly IBasicRepository<Customer> _customerRepository;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a new instance of <see cref="PlatformAccountResponseMapper" />
        /// </summary>    
        public PlatformAccountResponseMapper(IBasicRepository<Customer> customerRepository)
        {
            _customerRepository = customerRepository;
        }

        #endregion

        #region Implementation of IRestServiceResponseMapper<in PlatformAccountResponse,out PlatformAccountResult>

        /// <inheritdoc/>
        public ServiceResult<PlatformAccountResult> Map(PlatformAccountResponse response)
        {
            // Guards the response before any of its properties are read.
            Throw.IfNull(response, nameof(response));

            // Filled in the order the response lists its sub-accounts, so the result keeps that
            // order.
            var subAccounts = new List<Models.PlatformAccount.SubAccount>();
            // Throws if SubAccounts is null; a sub-account without a valuation keeps a null Valuation. A
            // dated valuation is always converted, while start dates may be null and stay null.
            foreach (var account in response.SubAccounts)
            {
                var valuation = account.Valuation == null ? null : new Models.PlatformAccount.Valuation
                {
                    Currency = account.Valuation.Currency,
                    Value = account.Valuation.Value,
                    DateTime = account.Valuation.DateTime.ConvertToDateTime(),
                    FundHoldingType = account.Valuation.FundHoldingType
                };

                subAccounts.Add(new Models.PlatformAccount.SubAccount
                {
                    AccountNumber = account.AccountNumber,
                    ProductGroup = account.ProductGroup,
                    ProductName = account.ProductName,
                    StartDate = account.StartDate?.ConvertToDateTime(),
                    Status = account.Status,
                    SecureAccountNumber = account.SecureAccountNumber,
                    Valuation = valuation,
                    IsSynchronized = account.IsSynchronized
                });
            }

            // Workplace is first copied from the response so that MapWorkplace can use its
            // ArrangementCode as the lookup key.
            var finalAccount = new Models.PlatformAccount.Account
            {
                SecureAccountNumber = response.SecureAccountNumber,
                AccountNumber = response.AccountNumber,
                IsLoaded = response.IsLoaded,
                IsInBlackout = response.IsInBlackout,
                StartDate = response.StartDate?.ConvertToDateTime(),
                ProductGroup = response.ProductGroup,
                ProductName = response.ProductName,
                Scheme = response.Scheme,
                Status = response.Status,
                SubAccounts = subAccounts,
                TotalAccountValue = response.TotalAccountValue,
                RequiredDpaLevel = response.RequiredDpaLevel,
                Workplace = response.Workplace
            };
            // Must run after the account is built, since it reads and may overwrite
            // account.Workplace.
            MapWorkplace(finalAccount);

            return new ServiceResult<PlatformAccountResult>(new PlatformAccountResult(finalAccount));
        }

        /// <summary>
        /// Looks up the customer workplace whose ArrangementCode equals the account's.
        /// SingleOrDefault throws if two match, and the result is null if none match, the customer
        /// is null or it has no workplace list. When the response carries no workplace, the key is
        /// null and matches a customer workplace with a null ArrangementCode or a null entry in the
        /// list.
        /// </summary>
        private void MapWorkplace(Models.PlatformAccount.Account account)
        {
            // Blocks the calling thread until the repository's asynchronous Get completes.
            Customer customer = _customerRepository.Get<Customer>().GetAwaiter().GetResult();

            // Get Workplace for PlatformAccount from Customer object using ArrangementCode.
            Workplace workplace = customer?.Workplace?.SingleOrDefault(workplace => workplace?.ArrangementCode == account.Workplace?.ArrangementCode);

            // Proceed further if Workplace instance not null.
            if (workplace != null)
            {
                // The customer's instance replaces the one from the response; otherwise the
                // response's workplace stays.
                account.Workplace = workplace;
            }
        }

        #endregion
    }
}
