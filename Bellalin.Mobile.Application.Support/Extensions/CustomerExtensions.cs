/*
 * Looks up a customer's group accounts, products, eligibility flags and MyMoney accounts by
 * account or policy number. Product lookups try the customer's top-level Products first and then
 * fall back to the sub-accounts nested under each MyMoney platform account. Several methods
 * flatten the MyMoney accounts into pairs of parent account and sub-account. Depending on the
 * method, they return the sub-account's product, that product's secure external policy number, or
 * the parent account. Most lookups give null or false, rather than throwing, when the customer or
 * its collections are null.
 */
#nullable disable
using System;
using System.Linq;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Application.Support.Extensions
{
    public static class CustomerExtensions
    {
        /// <summary>
        /// Delegates to GetGroupAccount. The result is true exactly when an account was found, and
        /// the out value is null otherwise.
        /// </summary>
        public static bool TryGetGroupAccount(this Customer customer, string accountNumber, out GroupAccount groupAccount)
        {
            groupAccount = GetGroupAccount(customer, accountNumber);

            return groupAccount != null;
        }

        /// <summary>
        /// Standard group accounts take precedence over Norravo ones when both hold the same
        /// account number. A null customer or null collections give null.
        /// </summary>
        public static GroupAccount GetGroupAccount(this Customer customer, string tag)
        {
            var groupAccount = customer?.GroupAccounts?.FirstOrDefault(p => p.AccountNumber == tag);
            var gvGroupAccount = customer?.NorravoGroupAccounts?.FirstOrDefault(p => p.AccountNumber == tag);

            GroupAccount retGroupAccount = null;
            if (groupAccount != null)
            {
                retGroupAccount = groupAccount;
            }
            else if (gvGroupAccount != null)
            {
                retGroupAccount = gvGroupAccount;
            }

            return retGroupAccount;
        }

        public static bool IsEligibleForMarketing(this Customer customer)
        {
            var marketingEligibility = false;

            // A null customer, or an Eligibilities list that IsNotNullOrEmpty rejects, leaves the
            // result false.
            if (customer != null && customer.Eligibilities.IsNotNullOrEmpty())
            {
                // The result is true only when TrySingle succeeds for the Marketing type and the
                // entry it yields has IsEligible equal to true; a null entry or a null IsEligible
                // gives false.
                marketingEligibility = customer.Eligibilities.TrySingle(out var eligibility, e => e.Type == EligibilityType.Marketing)
                    && eligibility?.IsEligible == true;
            }

            return marketingEligibility;
        }

        public static bool IsEligibleForMyDrive(this Customer customer)
        {
            var myDriveEligibility = false;

            if (customer != null && customer.Eligibilities.IsNotNullOrEmpty())
            {
                // Follows the same rule as the marketing check, applied to the MyDrive type.
                myDriveEligibility = customer.Eligibilities.TrySingle(out var eligibility, e => e.Type == EligibilityType.MyDrive)
                    && eligibility?.IsEligible == true;
            }

            return myDriveEligibility;
        }

        /// <summary>
        /// Matches PolicyNumber among the top-level products first. When there is no match, or the
        /// customer or Products is null, the ?? falls back to the sub-account search.
        /// </summary>
        public static Product GetProduct(this Customer customer, string policyNumber) =>
            customer?.Products?.FirstOrDefault(x => x.PolicyNumber == policyNumber) ?? GetSubAccountProduct(customer, policyNumber);

        /// <summary>
        /// Follows the same order as GetProduct, but matches SecurePolicyNumber at both levels.
        /// </summary>
        public static Product GetProductSecure(this Customer customer, string securePolicyNumber) =>
            customer?.Products?.FirstOrDefault(x => x.SecurePolicyNumber == securePolicyNumber) ?? GetSubAccountProductSecure(customer, securePolicyNumber);

        public static Product GetSubAccountProduct(this Customer customer, string policyNumber)
        {
            Product product = null;
            
            if (customer?.PlatformAccounts?.MyMoneyAccounts != null)
            {
                // Pairs each MyMoney account with each of its sub-accounts. The first sub-account
                // whose AccountNumber equals policyNumber wins, and its Product, which may be
                // null, is returned.
                var subAccountResult = customer.PlatformAccounts.MyMoneyAccounts.SelectMany(mma => mma.SubAccounts, (mma, sa) => new
                    {
                        mma,
                        sa
                    })
                    .Where(a => a.sa.AccountNumber == policyNumber)
                    .Select(a => a.sa)
                    .FirstOrDefault();

                product = subAccountResult?.Product;
            }

            return product;
        }

        /// <summary>
        /// Unlike GetSubAccountProduct, this skips MyMoney accounts whose SubAccounts is null. It
        /// also matches the product's SecurePolicyNumber rather than the sub-account's
        /// AccountNumber.
        /// </summary>
        public static Product GetSubAccountProductSecure(this Customer customer, string securePolicyNumber) =>
            customer?.PlatformAccounts?.MyMoneyAccounts?.Where(a => a.SubAccounts != null)
                .SelectMany(a => a.SubAccounts).Select(sa => sa.Product)
                .FirstOrDefault(p => p.SecurePolicyNumber == securePolicyNumber);

        public static Models.PlatformAccount.Account GetMyMoneyAccount(this Customer customer, string policyNumber)
        {
            Models.PlatformAccount.Account account = null;

            // The comparison with true turns a null from the ?. chain into false, so a missing
            // customer or missing accounts return null.
            if (customer?.PlatformAccounts?.MyMoneyAccounts.IsNotNullOrEmpty() == true)
            {
                account = customer.PlatformAccounts.MyMoneyAccounts
                    .SelectMany(mma => mma.SubAccounts, (mma, sa) => new
                    {
                        mma,
                        sa
                    })
                    .Where(a => a.sa?.AccountNumber == policyNumber).Select(a => a.mma)
                    .FirstOrDefault();
            }

            return account;
        }

        public static string GetSecureExternalPolicyNumber(this Customer customer, string policyNumber)
        {
            string secureExternalPolicyNumber = null;

            if (customer.PlatformAccounts?.MyMoneyAccounts != null)
            {
                var securePolicyNumber = customer.PlatformAccounts.MyMoneyAccounts
                    .SelectMany(mma => mma.SubAccounts, (mma, sa) => new
                    {
                        mma,
                        sa
                    })
                    .Where(a => a.sa.AccountNumber == policyNumber).Select(a => a.sa)
                    .FirstOrDefault();

                // Gives null when no sub-account matches or when the matched sub-account has no
                // product.
                secureExternalPolicyNumber = securePolicyNumber?.Product?.SecureExternalPolicyNumber;
            }

            return secureExternalPolicyNumber;
        }

        public static string GetFirstName(this Customer customer) => customer?.Profile?.Name?.FirstName;

        /// <summary>
        /// True when at least one product is not a workplace product; an empty or null Products
        /// list gives false.
        /// </summary>
        public static bool HasNoneWorkplaceProducts(this Customer customer) =>
            customer.Products?.Any(product => !product.IsWorkplaceProduct()) ?? false;
    }
}
