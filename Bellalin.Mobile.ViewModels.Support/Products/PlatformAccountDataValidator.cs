using Bellalin.Mobile.Models.PlatformAccount;

namespace Bellalin.Mobile.ViewModels.Support.Products
{
    /// <summary>
    /// Uninitialized until the account is loaded; Blackout while it is in blackout; then
    /// Sufficient when its total value is known, else Insufficient.
    /// </summary>
    public class PlatformAccountDataValidator : IPlatformAccountDataValidator
    {
        public PlatformAccountDataState GetDataState(Account account)
        {
            if (!account.IsLoaded)
            {
                return PlatformAccountDataState.Uninitialized;
            }

            if (account.IsInBlackout)
            {
                return PlatformAccountDataState.Blackout;
            }

            return account.TotalAccountValue.HasValue
                ? PlatformAccountDataState.Sufficient
                : PlatformAccountDataState.Insufficient;
        }
    }
}
