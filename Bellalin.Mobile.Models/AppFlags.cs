/*
 * Holds one settable boolean flag, which is false until something sets it.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class AppFlags
    {
        public bool AsyncChatOnboardingSeen { get; set; }
    }
}
