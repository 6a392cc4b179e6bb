/*
 * A plain model holding a single push token string.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Repositories.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class AppPushToken
    {
        public string Token { get; set; }
    }
}
