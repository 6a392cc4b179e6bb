/*
 * A plain model holding a single refresh token string.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Repositories.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class RefreshToken
    {
        public string Token { get; set; }
    }
}
