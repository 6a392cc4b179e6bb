/*
 * Typed form decoded from navigation data: screen title, name of the element operation to resolve,
 * and extra navigation entries to merge.
 */
using System.Collections.Generic;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Mvx.Dynamic
{
    public class LazyOperationNavigationContext
    {
        public string Title { get; set; }
        public string ElementOperationName { get; set; }
        public IDictionary<string, string> NavigationData { get; set; }
    }
}
