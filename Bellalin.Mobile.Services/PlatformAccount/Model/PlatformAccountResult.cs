/*
 * Holds the mapped platform account, set once through the constructor with no setter, as a service
 * result's payload.
 */
namespace Bellalin.Mobile.Services.PlatformAccount.Model
{
    using System.Diagnostics.CodeAnalysis;
    using Bellalin.Mobile.Models.PlatformAccount;

    [ExcludeFromCodeCoverage]
    public sealed class PlatformAccountResult
    {
        public Account PlatformAccount { get; }

        public PlatformAccountResult(Account platformAccount) => PlatformAccount = platformAccount;
    }
}
