/*
 * Classifies a Norravo group account's data as Uninitialized until it is synchronized. After that
 * it is Populated or Synchronized, depending on whether the required fields are present.
 */
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Application.Support.Extensions;

namespace Bellalin.Mobile.ViewModels.Support.Products
{
    public class NorravoGroupAccountDataValidator : IGroupAccountDataValidator<NorravoGroupAccount>
    {
        public GroupAccountDataState GetDataState(NorravoGroupAccount groupAccount)
        {
            GroupAccountDataState dataState;

            if (groupAccount.IsSynchronized)
            {
                // For Active or Pending accounts, Populated needs both an account number and a
                // valuation. Other statuses need only the account number, so a synchronized
                // Unavailable account with a number but no valuation is Populated.
                if (groupAccount.Status == GroupStatus.Active || groupAccount.Status == GroupStatus.Pending)
                {
                    dataState = groupAccount.AccountNumber.IsNotNullOrEmpty() && groupAccount.Valuation != null
                        ? GroupAccountDataState.Populated
                        : GroupAccountDataState.Synchronized;
                }
                else
                {
                    dataState = groupAccount.AccountNumber.IsNotNullOrEmpty()
                        ? GroupAccountDataState.Populated
                        : GroupAccountDataState.Synchronized;
                }
            }
            else
            {
                dataState = GroupAccountDataState.Uninitialized;
            }

            return dataState;
        }
    }
}
