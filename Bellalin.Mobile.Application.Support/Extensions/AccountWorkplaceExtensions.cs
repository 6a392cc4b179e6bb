/*
 * Reports whether an account has a workplace whose Status passes IsNotNullOrEmpty. When an
 * arrangement code is given, the workplace's code must also equal it; null skips that check.
 */
using Bellalin.Mobile.Models.PlatformAccount;

namespace Bellalin.Mobile.Application.Support.Extensions
{
    public static class AccountWorkplaceExtensions
    {
        public static bool IsWorkplaceAccount(this Account account, string arrangementCode = null) =>
            (account.Workplace != null) && (account.Workplace.Status.IsNotNullOrEmpty()) &&
            (arrangementCode == null || account.Workplace.ArrangementCode == arrangementCode);
    }
}
