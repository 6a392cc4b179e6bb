/*
 * A pension header model that meets IHeaderViewModel and adds an amount text, a subtext and fine
 * print, all settable.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Details.ViewModels.Header
{
    [ExcludeFromCodeCoverage]
    public sealed class PensionHeaderViewModel : IHeaderViewModel
    {
        public string ImageName { get; set; }

        public string Title { get; set; }

        public string CurrencyAmountText { get; set; }

        public string CurrencySubText { get; set; }

        public string FinePrintText { get; set; }
    }
}
