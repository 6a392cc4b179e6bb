/*
 * Bindable view model with a title and a list of title/detail rows, which starts as an empty list.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Mvx
{
    [ExcludeFromCodeCoverage]
    public class AdditionalDetailListViewModel : BaseViewModel
    {
        public virtual string Title { get; set; }

        public virtual IList<TitleDetailViewModel> TitleDetailsList { get; set; } = new List<TitleDetailViewModel>();
    }
}
