/*
 * Pairs the reason the app started with the URI string that came with that start.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class AppStartUpData
    {
        public AppStartUpReason AppStartUpReason { get; set; }
        public string AppStartUpUri { get; set; }
    }
}
