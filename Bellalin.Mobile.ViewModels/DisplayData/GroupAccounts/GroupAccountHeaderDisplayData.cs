/*
 * Holds the data for a group-account header: two title and value text pairs on top of the shared
 * base display data, with only settable properties and no logic.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.GroupAccounts
{
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [SuppressMessage("ReSharper", "AutoPropertyCanBeMadeGetOnly.Global")]
    [ExcludeFromCodeCoverage]
    public sealed class GroupAccountHeaderDisplayData : BaseDisplayData
    {
        public string TitleOne { get; set; }

        public string TitleTwo { get; set; }

        public string ValueOne { get; set; }

        public string ValueTwo { get; set; }
    }
}
