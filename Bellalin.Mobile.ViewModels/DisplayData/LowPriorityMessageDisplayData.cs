/*
 * Immutable display data holding one message string, set in the constructor.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    [ExcludeFromCodeCoverage]
    public sealed class LowPriorityMessageDisplayData : BaseDisplayData
    {
        public string Message { get; }

        public LowPriorityMessageDisplayData(string message)
        {
            Message = message;
        }
    }
}
