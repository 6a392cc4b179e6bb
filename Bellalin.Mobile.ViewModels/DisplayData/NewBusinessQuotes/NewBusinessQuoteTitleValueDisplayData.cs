/*
 * Immutable display data holding a title and a value string, both set once in the constructor.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData.NewBusinessQuotes
{
    [ExcludeFromCodeCoverage]
    public sealed class NewBusinessQuoteTitleValueDisplayData : BaseDisplayData
    {
        public string Title { get; }

        public string Value { get; }

        public NewBusinessQuoteTitleValueDisplayData(string title, string value)
        {
            Title = title;
            Value = value;
        }
    }
}
