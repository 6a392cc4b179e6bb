/*
 * Holds one message string for display, fixed at construction.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    [ExcludeFromCodeCoverage]
    public sealed class MessageDisplayData : BaseDisplayData
    {
        public string Message { get; }

        public MessageDisplayData(string message)
        {
            Message = message;
        }
    }
}
