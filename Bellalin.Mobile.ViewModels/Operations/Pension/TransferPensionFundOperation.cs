/*
 * Builds the transfer-pension-in screen as two sections: explanatory text ending in a link to
 * educational content, and a main call-to-action button. CreateElementSections stores the caller's
 * model, synchronously loads the customer, and finds the pension product matching the model's
 * policy number. Both taps then use that stored product. The link passes its secure policy number
 * to the model's educational callback. The button first initialises the visibility behavior with
 * the product, then passes the secure policy number and the eligibility flag to the transfer
 * callback. CreateElementSections must therefore run before either element is tapped.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    /// <summary>
    /// Holds the model and the resolved product from the last CreateElementSections call. The
    /// command handlers read both fields when they run, not when they are created.
    /// </summary>
    public class TransferPensionFundOperation : BaseViewModelOperation,
                                                IElementSectionViewModelOperation<TransferPensionFundOperationModel>
    {
        /// <summary>
        /// Supplies the policy number and both navigation callbacks.
        /// </summary>
        private TransferPensionFundOperationModel _operationModel;
        /// <summary>
        /// Resolved once per CreateElementSections call. It is null when the customer's product for
        /// that policy number is not a PensionProduct.
        /// </summary>
        private PensionProduct _pensionProduct;

        private readonly IPensionVisibilityBehavior _pensionVisibilityBehavior;
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly ITransferPensionFundResources _resources;

        public TransferPensionFundOperation(IPensionVisibilityBehavior pensionVisibilityBehavior,
                                            IBasicRepository<Customer> customerRepository,
                                            ITransferPensionFundResources resources)
        {
            _pensionVisibilityBehavior = pensionVisibilityBehavior;
            _customerRepository = customerRepository;
            _resources = resources;
        }

        /// <summary>
        /// Captures the model, resolves the product, and only then builds the sections. Calling
        /// again replaces both fields for all commands already handed out.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(TransferPensionFundOperationModel operationModel)
        {
            _operationModel = operationModel;

            // Blocks the calling thread until the repository's asynchronous Get completes. Any
            // exception it raises surfaces here instead of inside a Task.
            var existingCustomer = _customerRepository
                                     .Get<Customer>()
                                     .GetAwaiter()
                                     .GetResult();

            // The `as` cast yields null, not an exception, for a non-pension product. Both command
            // handlers read SecurePolicyNumber from this field, so they depend on it being
            // non-null.
            _pensionProduct = existingCustomer.GetProduct(_operationModel.PolicyNumber) as PensionProduct;

            // Section keys 0 and 1 come back in that order: the text first, then the button.
            return new List<ElementSectionViewModel>
                   {
                       CreateSectionOne(),
                       CreateSectionTwo()
                   };
        }

        /// <summary>
        /// Header, two paragraphs, then a paragraph whose link runs EducationalContent. The link
        /// key Paragraph3Link names text inside Paragraph3.
        /// </summary>
        private ElementSectionViewModel CreateSectionOne()
        {
            return new ElementSectionViewModel
                   {
                       SectionKey = 0,
                       ElementCollections = new List<ElementCollectionViewModel>
                                            {
                                                new ElementCollectionViewModel
                                                {
                                                    // The two body paragraphs share identical margins.
                                                    // The linked paragraph uses Medium for its second
                                                    // value, where the other paragraphs use Small.
                                                    Elements = new List<ElementViewModel>
                                                               {
                                                                   new ElementTextViewModel(
                                                                       _resources.Header,
                                                                       ElementTextStyle.PrimaryTitle1,
                                                                           new ElementMargins(
                                                                               ElementMargin.Large,
                                                                               ElementMargin.MediumLarge,
                                                                               ElementMargin.Large,
                                                                               ElementMargin.Small)),
                                                                   new ElementTextViewModel(
                                                                       _resources.Paragraph1,
                                                                       ElementTextStyle.BodyContentPrimary,
                                                                       new ElementMargins(
                                                                           ElementMargin.Large,
                                                                           ElementMargin.Small,
                                                                           ElementMargin.Large,
                                                                           ElementMargin.Medium)),

                                                                    new ElementTextViewModel(
                                                                        _resources.Paragraph2,
                                                                        ElementTextStyle.BodyContentPrimary,
                                                                        new ElementMargins(
                                                                            ElementMargin.Large,
                                                                            ElementMargin.Small,
                                                                            ElementMargin.Large,
                                                                            ElementMargin.Medium)),

                                                                    new ElementLinksViewModel(
                                                                        new List<KeyValuePair<string, IAsyncCommand>>()
                                                                        {
                                                                                new KeyValuePair<string, IAsyncCommand>(
                                                                                    _resources.Paragraph3Link,
                                                                                    new NonMvvmCrossAsyncCommand(
                                                                                        EducationalContent))
                                                                        },
                                                                        _resources.Paragraph3,
                                                                        true,
                                                                        new ElementMargins(
                                                                            ElementMargin.Large,
                                                                            ElementMargin.Medium,
                                                                            ElementMargin.Large,
                                                                            ElementMargin.Medium),
                                                                        ElementTextStyle.BodyContentPrimary)
                                                               }
                                                }
                                            }
                   };
        }

        /// <summary>
        /// Holds a single main button whose command accepts a string parameter, which
        /// TransferPensionIn ignores.
        /// </summary>
        private ElementSectionViewModel CreateSectionTwo()
        {
            return new ElementSectionViewModel
                   {
                       SectionKey = 1,
                       ElementCollections = new List<ElementCollectionViewModel>
                                            {
                                                new ElementCollectionViewModel
                                                {
                                                    Elements = new List<ElementViewModel>
                                                               {
                                                                   new ElementActionViewModel(
                                                                        new NonMvvmCrossAsyncCommand<string>(TransferPensionIn),
                                                                        CallToActionStyleType.MainButton,
                                                                        _resources.ButtonText,
                                                                        null,
                                                                        ElementTextStyle.PrimaryTitle1,
                                                                        new ElementMargins(ElementMargin.Large,
                                                                                           ElementMargin.None,
                                                                                           ElementMargin.Large,
                                                                                           ElementMargin.XLarge)),
                                                               }
                                                },
                                            }
                   };
        }

        /// <summary>
        /// Runs on each button tap with the product stored by the latest CreateElementSections
        /// call.
        /// </summary>
        private async Task TransferPensionIn(string _)
        {
            // Init runs first on every tap, so EligibleForOnlineTransferInJourney is read only
            // after the behavior has been given this product.
            _pensionVisibilityBehavior.Init(_pensionProduct);
            // Passes the secure policy number rather than the model's PolicyNumber, together with
            // the eligibility flag, to the caller's transfer callback.
            await _operationModel.TransferPensionInAction.Invoke(_pensionProduct.SecurePolicyNumber, _pensionVisibilityBehavior.EligibleForOnlineTransferInJourney);
        }

        /// <summary>
        /// Runs when the Paragraph3Link text is tapped and forwards the product's secure policy
        /// number to the caller's callback.
        /// </summary>
        private async Task EducationalContent()
        {
            await _operationModel.EducationalContentAction.Invoke(_pensionProduct.SecurePolicyNumber);
        }
    }

    /// <summary>
    /// Filled in by the caller before CreateElementSections runs. The two callbacks are invoked
    /// without a null check.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class TransferPensionFundOperationModel
    {
        /// <summary>
        /// Used to look up the customer's product. It is not forwarded to either callback.
        /// </summary>
        public string PolicyNumber { get; set; }

        /// <summary>
        /// Receives the secure policy number and whether the product is eligible for the online
        /// transfer-in journey.
        /// </summary>
        public System.Func<string, bool, Task> TransferPensionInAction { get; set; }

        /// <summary>
        /// Receives only the secure policy number of the stored product.
        /// </summary>
        public System.Func<string, Task> EducationalContentAction { get; set; }
    }
}
