/*
 * Carries an old and a new address together as one navigation parameter object.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models;

namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    [ExcludeFromCodeCoverage]
    public sealed class ConfirmAddressNavigationData
    {
        public Address OldAddress { get; set; }
        public Address NewAddress { get; set; }
    }
}
