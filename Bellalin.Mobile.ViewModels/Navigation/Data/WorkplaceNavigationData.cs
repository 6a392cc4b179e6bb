/*
 * Property bag holding only a workplace name string.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    [ExcludeFromCodeCoverage]
    public sealed class WorkplaceNavigationData
    {
        public string WorkplaceName { get; set; }
    }
}
