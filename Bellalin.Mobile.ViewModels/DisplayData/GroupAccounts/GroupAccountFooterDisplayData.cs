/*
 * Holds the data for a group-account footer: a single text string on top of the shared base
 * display data, with no behaviour of its own.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.GroupAccounts
{
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [SuppressMessage("ReSharper", "AutoPropertyCanBeMadeGetOnly.Global")]
    [ExcludeFromCodeCoverage]
    public sealed class GroupAccountFooterDisplayData : BaseDisplayData
    {
        public string Text { get; set; }
    }
}
