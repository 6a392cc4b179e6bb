using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Application.Support.Extensions;

namespace Bellalin.Mobile.ViewModels.Support.Products
{
    /// <summary>
    /// Uninitialized until the account is synchronized; then Populated when it has an account
    /// number and a valuation, else Synchronized.
    /// </summary>
    public class GroupAccountDataValidator : IGroupAccountDataValidator<GroupAccount>
    {
        public GroupAccountDataState GetDataState(GroupAccount groupAccount)
        {
            if (!groupAccount.IsSynchronized)
            {
                return GroupAccountDataState.Uninitialized;
            }

            return groupAccount.AccountNumber.IsNotNullOrEmpty() && groupAccount.Valuation != null
                ? GroupAccountDataState.Populated
                : GroupAccountDataState.Synchronized;
        }
    }
}
