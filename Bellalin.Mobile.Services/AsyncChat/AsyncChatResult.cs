/*
 * Decoded chat status and token handed to callers inside a ServiceResult.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.AsyncChat
{
    [ExcludeFromCodeCoverage]
    public sealed class AsyncChatResult
    {
        public string Status { get; set; }
        public string Token { get; set; }
    }
}
