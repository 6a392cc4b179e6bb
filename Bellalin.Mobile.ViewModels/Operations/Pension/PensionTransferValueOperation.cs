/*
 * Builds the two list sections of a pension transfer value screen: a fixed header, and a details
 * section with the fund value, any non-zero bonuses and deductions, and the resulting transfer
 * value. InitializeValues fetches the customer's pension product for a policy number and stores
 * its fund value and transfer value breakdown in fields. CreateElementSections then reads those
 * fields along with the tap actions in the operation model, so InitializeValues has to run first
 * for the rows to carry data. When the model sets LoadData, only empty sections keyed 0 and 1 are
 * returned instead of content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    public class PensionTransferValueOperation : BaseViewModelOperation, IPensionTransferValueOperation
    {
        /// <summary>
        /// Prepended to the formatted amount of each deduction row so the row shows it as a
        /// subtraction; a market value reduction is rendered as this sign followed by its currency
        /// string.
        /// </summary>
        private const string PensionValueNegativeFormat = "-";

        /// <summary>
        /// Stored already formatted as a currency string, unlike the breakdown values, which stay
        /// decimals until the rows are built.
        /// </summary>
        private string _fundValue;
        private decimal? _transferValue;
        private decimal? _finalBonus;
        private decimal? _loyaltyBonus;
        private decimal? _marketValueReduction;
        private decimal? _earlyExitCharge;
        private decimal? _marketDepreciationDiscount;
        private decimal? _adviserCharge;
        /// <summary>
        /// Replaced on every CreateElementSections call; the row builders read its actions, so it
        /// must be set before any section is created.
        /// </summary>
        private PensionTransferValueOperationModel _operationModel;
        private readonly IBasicRepository<Models.Customer.Customer> _customerRepository;

        public PensionTransferValueOperation(IBasicRepository<Models.Customer.Customer> customerRepository)
        {
            _customerRepository = customerRepository;
        }

        public IList<ElementSectionViewModel> CreateElementSections(PensionTransferValueOperationModel operationModel)
        {
            _operationModel = operationModel;

            // With LoadData false the real header and details are built; with it true, empty
            // sections with the same keys 0 and 1 are returned instead.
            if (!operationModel.LoadData)
            {
                return new List<ElementSectionViewModel>
                {
                    CreateSectionHeader(),
                    CreateTransferValueSection()
                };
            }

            return GetEmptyListWithSections(2);
        }

        public bool InitializeValues(string policyNumber)
        {
            bool valuesInitialized = false;

            // Waits synchronously on the repository task, so this call blocks its thread until the
            // customer is returned.
            var customer = _customerRepository.Get<Models.Customer.Customer>().GetAwaiter().GetResult();
            var product = customer.GetProduct(policyNumber);
            var pensionProduct = product as PensionProduct;

            // A missing product, one that is not a PensionProduct, or one with no fund value
            // leaves every field as it was and returns false. Each breakdown value is null when
            // the breakdown or its additions or deductions part is absent.
            if (pensionProduct?.FundValue != null)
            {
                _fundValue = pensionProduct.FundValue.Value.ToCurrencyString();
                _finalBonus = pensionProduct.TransferValueBreakdown?.Additions?.FinalBonus;
                _loyaltyBonus = pensionProduct.TransferValueBreakdown?.Additions?.LoyaltyBonus;
                _marketValueReduction = pensionProduct.TransferValueBreakdown?.Deductions?.MarketValueReduction;
                _earlyExitCharge = pensionProduct.TransferValueBreakdown?.Deductions?.EarlyExitCharge;
                _marketDepreciationDiscount = pensionProduct.TransferValueBreakdown?.Deductions?.MarketDepreciationDiscount;
                _adviserCharge = pensionProduct.TransferValueBreakdown?.Deductions?.AdviserCharge;
                _transferValue = pensionProduct.TransferValueBreakdown?.TransferValue;
                valuesInitialized = true;
            }

            return valuesInitialized;
        }

        /// <summary>
        /// Header section with key 0: title, breakdown subtitle and a divider with no margins; it
        /// uses no loaded value, so it is static.
        /// </summary>
        private static ElementSectionViewModel CreateSectionHeader() => new ElementSectionViewModel
        {
            SectionKey = 0,
            ElementCollections = new List<ElementCollectionViewModel>
            {
                new ElementCollectionViewModel
                {
                    Elements = new List<ElementViewModel>
                    {
                        new ElementTextViewModel(
                            PensionStrings.TransferValueSectionHeader,
                            ElementTextStyle.ProductTitle,
                            new ElementMargins(ElementMargin.Extended, ElementMargin.Large, ElementMargin.Extended, ElementMargin.Medium)),

                        new ElementTextViewModel(
                            PensionStrings.TransferValueSectionBreakdown,
                            ElementTextStyle.Title,
                            new ElementMargins(ElementMargin.Extended, ElementMargin.None, ElementMargin.Extended, ElementMargin.Extended)),

                        new ElementDividerViewModel(
                            new ElementMargins(ElementMargin.None))
                    }
                }
            }
        };

        /// <summary>
        /// Details section with key 1. Optional rows are gathered into a separate list first so the
        /// code can decide whether a divider is needed between the fund value row and them.
        /// </summary>
        private ElementSectionViewModel CreateTransferValueSection()
        {
            var detailsElements = new List<ElementViewModel>();

            // Each addition or deduction row appears only when IsNonZeroValue holds for its value;
            // additions show the plain amount, deductions get the minus prefix, and each row links
            // to the matching model action.
            if (_finalBonus.IsNonZeroValue())
            {
                detailsElements.Add(new ElementTitleValueViewModel(
                        title: PensionStrings.TransferValueSectionFinalBonus,
                        value: _finalBonus?.ToCurrencyString(),
                        linksWithCommands: CreateLinkWithCommand(PensionStrings.TransferValueSectionFinalBonus, _operationModel.FinalBonusAction)));
            }

            if (_loyaltyBonus.IsNonZeroValue())
            {
                detailsElements.Add(new ElementTitleValueViewModel(
                        title: PensionStrings.TransferValueSectionLoyaltyBonus,
                        value: _loyaltyBonus?.ToCurrencyString(),
                        linksWithCommands: CreateLinkWithCommand(PensionStrings.TransferValueSectionLoyaltyBonus, _operationModel.LoyaltyAction)));
            }

            if (_marketValueReduction.IsNonZeroValue())
            {
                detailsElements.Add(new ElementTitleValueViewModel(
                        title: PensionStrings.TransferValueSectionMarketReduction,
                        value: PensionValueNegativeFormat + _marketValueReduction?.ToCurrencyString(),
                        linksWithCommands: CreateLinkWithCommand(PensionStrings.TransferValueSectionMarketReduction, _operationModel.MarketValueReductionAction)));
            }

            if (_earlyExitCharge.IsNonZeroValue())
            {
                detailsElements.Add(new ElementTitleValueViewModel(
                        title: PensionStrings.TransferValueSectionExitCharge,
                        value: PensionValueNegativeFormat + _earlyExitCharge?.ToCurrencyString(),
                        linksWithCommands: CreateLinkWithCommand(PensionStrings.TransferValueSectionExitCharge, _operationModel.EarlyExitChargeAction)));
            }

            if (_marketDepreciationDiscount.IsNonZeroValue())
            {
                detailsElements.Add(new ElementTitleValueViewModel(
                        title: PensionStrings.TransferValueSectionDepreciationDiscount,
                        value: PensionValueNegativeFormat + _marketDepreciationDiscount?.ToCurrencyString(),
                        linksWithCommands: CreateLinkWithCommand(PensionStrings.TransferValueSectionDepreciationDiscount, _operationModel.MarketingDepreciationDiscountAction)));
            }

            // The adviser charge row is the only breakdown row built without a link.
            if (_adviserCharge.IsNonZeroValue())
            {
                detailsElements.Add(new ElementTitleValueViewModel(
                        title: PensionStrings.TransferValueSectionAdviserCharge,
                        value: PensionValueNegativeFormat + _adviserCharge?.ToCurrencyString()));
            }

            // One divider instance, used above the transfer value result and, when needed, after
            // the fund value row.
            var divider = new ElementDividerViewModel(new ElementMargins(ElementMargin.Extended, ElementMargin.Medium));

            // The result row is preceded by the divider, so when it is the only detail row the
            // details list starts with that divider.
            if (_transferValue.IsNonZeroValue())
            {
                detailsElements.Add(divider);

                detailsElements.Add(new ElementTitleValueViewModel(
                        title: PensionStrings.TransferValueSectionResult,
                        value: _transferValue?.ToCurrencyString(),
                        linksWithCommands: CreateLinkWithCommand(PensionStrings.TransferValueSectionResultLink, _operationModel.TransferValueAction)));
            }

            // The fund value row always comes first, even when _fundValue is null because
            // InitializeValues found no value.
            var viewModels = new List<ElementViewModel>
            {
                new ElementTitleValueViewModel(
                    title: PensionStrings.TransferValueSectionFundValue,
                    value: _fundValue,
                    linksWithCommands: CreateLinkWithCommand(PensionStrings.TransferValueSectionFundValueLink, _operationModel.FundValueAction))
            };

            // Prevents two dividers in a row. Example: all breakdown values zero and a transfer
            // value of 5000 gives details of divider and result, so nothing is inserted; with a
            // final bonus present the details start with the bonus row, so the divider is inserted
            // after the fund value.
            if (detailsElements.Any() && detailsElements[0].GetType() != typeof(ElementDividerViewModel))
            {
                viewModels.Add(divider);
            }

            viewModels.AddRange(detailsElements);

            // Closing divider with only a top margin ends the section.
            viewModels.Add(
                new ElementDividerViewModel(
                    new ElementMargins(ElementMargin.None, ElementMargin.Medium, ElementMargin.None, ElementMargin.None)));

            return new ElementSectionViewModel
            {
                SectionKey = 1,
                ElementCollections = new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        Elements = viewModels
                    }
                }
            };
        }

        /// <summary>
        /// Wraps one link text and action into the single-entry list that title/value rows take. A
        /// null action becomes a no-op that returns a completed task, so the link still appears and
        /// tapping it does nothing; the link text also serves as the analytics name.
        /// </summary>
        private List<KeyValuePair<string, IAsyncCommand>> CreateLinkWithCommand(string link, Func<Task> contextAction) =>
            new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(link, new NonMvvmCrossAsyncCommand(contextAction ?? (() => Task.CompletedTask), analyticsName: link))
            };

        /// <summary>
        /// Creates sectionCount empty sections keyed 0 to sectionCount minus one; with 2 this gives
        /// keys 0 and 1, the same keys as the header and details sections. Virtual, so subclasses
        /// can return a different list.
        /// </summary>
        protected virtual IList<ElementSectionViewModel> GetEmptyListWithSections(int sectionCount)
        {
            var result = new List<ElementSectionViewModel>();
            for (var i = 0; i < sectionCount; i++)
            {
                result.Add(new ElementSectionViewModel { SectionKey = i });
            }

            return result;
        }
    }
}
