using System.Linq;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    public partial class PensionDetailTabOperation
    {
        /// <summary>
        /// True when the product's provider is one of the providers the snapshot is offered for.
        /// </summary>
        private bool IsProviderWhitelisted(Models.Products.PensionProduct pensionProduct) =>
            _snapshotProviderWhitelist.Providers.Any(pensionProduct.IsPensionWithProvider);
    }
}
