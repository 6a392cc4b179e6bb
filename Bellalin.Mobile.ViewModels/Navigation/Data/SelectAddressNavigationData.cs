/*
 * Property bag holding a list of addresses, null unless assigned.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    [ExcludeFromCodeCoverage]
    public sealed class SelectAddressNavigationData
    {
        public IList<Address> Addresses { get; set; }
    }
}
