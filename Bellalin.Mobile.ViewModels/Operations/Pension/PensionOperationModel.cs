/*
 * Input for the top-level pension builder: the product and tabs to show, and whether data is still
 * loading.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements.Details;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    [ExcludeFromCodeCoverage]
    public sealed class PensionOperationModel
    {
        public PensionProduct PensionProduct { get; set; }
        public IList<ElementTabViewModel> Tabs { get; set; }
        public bool IsLoading { get; set; }
    }
}
