/*
 * Builds the element view models for a pension detail tab from one pension product. Initialize
 * must be called first. It stores the product, primes the visibility behaviour, and reduces the
 * product's payment list into per-type tuples and two totals held in fields. CreateElementSections
 * then reads that shared state to build a value-and-payments section and a navigation section of
 * action buttons. The value section takes one of two layouts, chosen by whether the product is
 * with provider "Administrator". Every link and button gets an async command that falls back to a
 * no-op when the caller supplies no action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    public partial class PensionDetailTabOperation : BaseViewModelOperation, IPensionDetailTabOperation
    {
        #region Privates

        /// <summary>
        /// Product stored by Initialize and read by every section builder, so CreateElementSections
        /// depends on Initialize having run first.
        /// </summary>
        private Models.Products.PensionProduct _pensionProduct;
        /// <summary>
        /// Sum of all nine payment amounts, assigned only when every payment in the product is
        /// monthly; otherwise Initialize does not set it.
        /// </summary>
        private decimal? _monthlyContributionsValue;
        /// <summary>
        /// Employer gross plus salary exchange gross, shown only in the administrator layout.
        /// </summary>
        private decimal? _totalRegularPaymentsGross;
        /// <summary>
        /// Item1 is the frequency and Item2 the amount shown, which is gross when gross is positive
        /// and net otherwise. Item3 records whether gross was used. The tuple is null when the
        /// product has no payment of this type.
        /// </summary>
        private Tuple<Frequency, decimal, bool> _yourPayment;
        private Tuple<Frequency, decimal, bool> _additionalVoluntaryContribution;
        /// <summary>
        /// Frequency and amount pairs, each taken from the first payment of its type only. A pair
        /// is null when no payment of that type exists, and the builders use that to skip the row.
        /// </summary>
        private Tuple<Frequency, decimal> _taxReliefValue;
        private Tuple<Frequency, decimal> _employerValue;
        private Tuple<Frequency, decimal> _thirdPartyValue;
        private Tuple<Frequency, decimal> _salaryExchangeGross;
        private Tuple<Frequency, decimal> _employerAdditionalVoluntaryContribution;
        private Tuple<Frequency, decimal> _directDebit;
        private Tuple<Frequency, decimal> _directDebitTaxRelief;
        private readonly IPensionDetailResources _resources;
        private readonly IPensionVisibilityBehavior _pensionVisibilityBehavior;
        private readonly IFrequencyNameMapper _frequencyNameMapper;
        private readonly IPensionSnapshotProviderWhitelist _snapshotProviderWhitelist;

        #endregion

        #region Constructor

        public PensionDetailTabOperation(
            IPensionDetailResources resources,
            IPensionVisibilityBehavior pensionVisibilityBehavior,
            IFrequencyNameMapper frequencyNameMapper,
            IPensionSnapshotProviderWhitelist snapshotProviderWhitelist)
        {
            _resources = resources;
            _pensionVisibilityBehavior = pensionVisibilityBehavior;
            _frequencyNameMapper = frequencyNameMapper;
            _snapshotProviderWhitelist = snapshotProviderWhitelist;
        }

        #endregion

        #region IPensionDetailTabOperation

        /// <summary>
        /// Each query below ends in FirstOrDefault, so only the first payment of each type counts
        /// and later duplicates of that type are ignored.
        /// </summary>
        public void Initialize(Models.Products.PensionProduct pensionProduct)
        {
            _pensionProduct = pensionProduct;
            // The behaviour gets the product here so that its navigation visibility flags are
            // ready when CreateDetailsNavigationSection reads them.
            _pensionVisibilityBehavior.Init(_pensionProduct);

            // When Payments is null or empty, this call assigns no payment tuple and neither
            // total.
            if (_pensionProduct.Payments.IsNotNullOrEmpty())
            {

                // Gross wins when positive: GrossAmount 120 and NetAmount 96 give (frequency, 120,
                // true), while GrossAmount 0 and NetAmount 80 give (frequency, 80, false). The
                // flag later picks the gross or net label and tooltip.
                _yourPayment = pensionProduct.Payments
                    .Where(x => x.PaymentType == PensionPaymentType.YourPension)
                    .Select(y => new Tuple<Frequency, decimal, bool>(
                        y.PaymentFrequency,
                        y.GrossAmount > 0 ? y.GrossAmount : y.NetAmount,
                        y.GrossAmount > 0)).FirstOrDefault();
                // Tax relief comes from the same first YourPension payment as _yourPayment, so the
                // two rows always share a frequency.
                _taxReliefValue = pensionProduct.Payments
                    .Where(x => x.PaymentType == PensionPaymentType.YourPension)
                    .Select(y => new Tuple<Frequency, decimal>(
                            y.PaymentFrequency,
                            y.TaxRelief
                         )).FirstOrDefault();
                // The employer contribution uses the gross amount only, even when gross is zero
                // and a net amount exists.
                _employerValue = pensionProduct.Payments
                    .Where(x => x.PaymentType == PensionPaymentType.EmployerContribution)
                    .Select(y => new Tuple<Frequency, decimal>(
                            y.PaymentFrequency,
                            y.GrossAmount
                         )).FirstOrDefault();
                // Third-party payments use the net amount only.
                _thirdPartyValue = pensionProduct.Payments
                    .Where(x => x.PaymentType == PensionPaymentType.ThirdPartyPayment)
                    .Select(y => new Tuple<Frequency, decimal>(
                            y.PaymentFrequency,
                            y.NetAmount
                         )).FirstOrDefault();
                // Salary exchange uses gross only and also feeds _totalRegularPaymentsGross below.
                _salaryExchangeGross = pensionProduct.Payments
                    .Where(x => x.PaymentType == PensionPaymentType.SalaryExchangeContribution)
                    .Select(y => new Tuple<Frequency, decimal>(
                            y.PaymentFrequency,
                            y.GrossAmount
                         )).FirstOrDefault();
                // Uses the same gross-else-net rule and flag as _yourPayment. The flag decides
                // whether the AVC row title names gross or net.
                _additionalVoluntaryContribution = pensionProduct.Payments
                    .Where(x => x.PaymentType == PensionPaymentType.AdditionalVoluntaryContribution)
                    .Select(y => new Tuple<Frequency, decimal, bool>(
                            y.PaymentFrequency,
                            y.GrossAmount > 0? y.GrossAmount: y.NetAmount,
                            (y.GrossAmount > 0)
                         )).FirstOrDefault();

                // Uses the gross-else-net amount but keeps no flag, because the employer AVC row
                // has a fixed label.
                _employerAdditionalVoluntaryContribution = pensionProduct.Payments
                    .Where(x => x.PaymentType == PensionPaymentType.EmployerAdditionalVoluntaryContribution)
                    .Select(y => new Tuple<Frequency, decimal>(
                            y.PaymentFrequency,
                            y.GrossAmount > 0 ? y.GrossAmount : y.NetAmount
                         ))
                    .FirstOrDefault();

                // The net amount and the tax relief of the first DirectDebit payment feed two
                // separate rows.
                _directDebit = pensionProduct.Payments
                    .Where(x => x.PaymentType == PensionPaymentType.DirectDebit)
                    .Select(y => new Tuple<Frequency, decimal>(
                            y.PaymentFrequency,
                            y.NetAmount
                         )).FirstOrDefault();
                _directDebitTaxRelief = pensionProduct.Payments
                    .Where(x => x.PaymentType == PensionPaymentType.DirectDebit)
                    .Select(y => new Tuple<Frequency, decimal>(
                            y.PaymentFrequency,
                            y.TaxRelief
                         )).FirstOrDefault();
                // Missing tuples count as zero, so employer 50 with salary exchange 30 gives 80,
                // and employer 50 alone gives 50. This total is computed whatever the payment
                // frequencies are.
                _totalRegularPaymentsGross = (_employerValue?.Item2 ?? 0) + (_salaryExchangeGross?.Item2 ?? 0);
                // Amounts are summed only when every payment is monthly, so a single quarterly
                // payment leaves _monthlyContributionsValue unset.
                if (pensionProduct.Payments.All(p => p.PaymentFrequency == Frequency.Monthly))
                {
                    // Adds each tuple's amount, with zero where a tuple is absent. For example,
                    // your payment 100, tax relief 25 and employer 50 with nothing else gives 175.
                    _monthlyContributionsValue = (_yourPayment?.Item2 ?? 0 )+
                                                 (_taxReliefValue?.Item2 ?? 0) +
                                                 (_employerValue?.Item2 ?? 0) +
                                                 (_thirdPartyValue?.Item2 ?? 0) +
                                                 (_salaryExchangeGross?.Item2 ?? 0) +
                                                 (_additionalVoluntaryContribution?.Item2 ?? 0) +
                                                 (_employerAdditionalVoluntaryContribution?.Item2 ?? 0) +
                                                 (_directDebit?.Item2 ?? 0) + 
                                                 (_directDebitTaxRelief?.Item2 ?? 0);
                }
            }
        }
        #endregion

        #region IElementSectionViewModelOperation


        /// <summary>
        /// Builds both tab sections afresh on each call, keyed by the integer value of the section
        /// enum. The context supplies the tooltip and navigation actions and the analytics context
        /// passed to every command.
        /// </summary>
        public IList<ElementSectionViewModel> CreateElementSections(PensionDetailTabOperationModel context)
        {
                var elementSectionsViewModel = new List<ElementSectionViewModel>
                {
                    new ElementSectionViewModel
                    {
                        SectionKey = (int)PensionDetailTabSectionKeys.Detail,
                        ElementCollections = CreatePensionDetailSection(context)
                    },
                    new ElementSectionViewModel
                    {
                        SectionKey = (int)PensionDetailTabSectionKeys.DetailsNavigation,
                        ElementCollections = CreateDetailsNavigationSection(context)
                    }
                };

                return elementSectionsViewModel;

        }

        #endregion

        #region Element Creators

        /// <summary>
        /// Chooses the administrator layout when IsPensionWithProvider reports provider
        /// "Administrator" for the product, and the standard layout otherwise.
        /// </summary>
        private IList<ElementCollectionViewModel> CreatePensionDetailSection(PensionDetailTabOperationModel pensionDetailTabOperationModel)
        {
           return  _pensionProduct.IsPensionWithProvider("Administrator")
                   ? CreateAdministratorDetailSection(pensionDetailTabOperationModel) 
                   : CreateDetailSection(pensionDetailTabOperationModel);
        }

        /// <summary>
        /// The administrator layout shows a dated fund value, then a payments block limited to the
        /// total regular gross, employer and salary exchange rows, all unbulleted.
        /// </summary>
        private IList<ElementCollectionViewModel> CreateAdministratorDetailSection(PensionDetailTabOperationModel pensionDetailTabOperationModel)
        {
            // The formatted FundValueDate is inserted into the fund row's title format string.
            var asAtDate = DateTimeValueConverter.GetProductFormattedDate(_pensionProduct.FundValueDate);

            var elements = new List<ElementViewModel>();

            // The disclaimer appears whenever FundValue fails IsNonZeroValue, independently of the
            // rows added below.
            if (!_pensionProduct.FundValue.IsNonZeroValue())
            {
                elements.Add(new ElementTextViewModel(_resources.PensionNoPaymentsDisclaimer,
                    ElementTextStyle.Base, new ElementMargins(ElementMargin.One, ElementMargin.Two, ElementMargin.One, ElementMargin.One)));
            }

            // The fund row also needs DrawdownFundValue of zero or more, so a negative drawdown
            // hides it even when FundValue is nonzero.
            if (_pensionProduct.FundValue.IsNonZeroValue()
                && _pensionProduct.DrawdownFundValue >= 0)
            {
                elements.Add(new ElementTitleValueViewModel(
                    string.Format(_resources.PensionValueSectionFundAsAtFormat, asAtDate),
                    _pensionProduct.FundValue?.ToCurrencyString(),
                    null,
                    ElementTitleValueStyle.WithoutBullet,
                    ElementTitleValueOptions.None,
                    new ElementMargins(ElementMargin.One, ElementMargin.One, ElementMargin.One, ElementMargin.Half)));
            }

            // The payments block needs a value (nonzero FundValue or positive
            // AccumulationFundValue) and at least one payment. The rows inside are added in a
            // fixed order, and each is guarded by IsNonZeroValue on its own amount.
            if ((_pensionProduct.FundValue.IsNonZeroValue() ||
                 _pensionProduct.AccumulationFundValue > 0) &&
                _pensionProduct.Payments.IsNotNullOrEmpty())
            {
                elements.Add(new ElementDividerViewModel());

                elements.Add(new ElementTextViewModel(_resources.PensionValueSectionRegularPayments,
                    ElementTextStyle.Header, Alignment.Left));

                if (_totalRegularPaymentsGross.IsNonZeroValue())
                {
                    // This total is labelled with the monthly frequency name, whatever the
                    // frequencies of the employer and salary exchange payments it adds.
                    elements.Add(
                        new ElementTitleValueViewModel(_resources.PensionValueSectionTotalRegularPaymentGross,
                            string.Format(_resources.PaymentValueFormat, _totalRegularPaymentsGross?.ToCurrencyString(),
                                _frequencyNameMapper.GetFrequencyName(Frequency.Monthly)),
                            CreateLinkWithCommand(_resources.PensionValueSectionTotalRegularPaymentGrossLink,
                                pensionDetailTabOperationModel.YourRegularPaymentGrossTooltipAction, pensionDetailTabOperationModel.AdditionalAnalyticsContext),
                            ElementTitleValueStyle.WithoutBullet));
                }

                // The ?? false turns a missing tuple into a skipped row.
                if (_employerValue?.Item2.IsNonZeroValue() ?? false)
                {
                    elements.Add(new ElementTitleValueViewModel(_resources.PensionValueSectionEmployersGross,
                        string.Format(_resources.PaymentValueFormat, _employerValue?.Item2.ToCurrencyString(),
                            _frequencyNameMapper.GetFrequencyName(_employerValue.Item1)),
                        CreateLinkWithCommand(_resources.PensionValueSectionEmployersGrossLink,
                            pensionDetailTabOperationModel.EmployerContributionTooltipAction, pensionDetailTabOperationModel.AdditionalAnalyticsContext),
                        ElementTitleValueStyle.WithoutBullet));
                }

                // Labelled and linked as gross, matching the gross-only amount taken in
                // Initialize.
                if (_salaryExchangeGross?.Item2.IsNonZeroValue() ?? false)
                {
                    elements.Add(new ElementTitleValueViewModel(_resources.PensionValueSectionSalaryExchangeGross,
                        string.Format(_resources.PaymentValueFormat,
                            _salaryExchangeGross?.Item2.ToCurrencyString(),
                            _frequencyNameMapper.GetFrequencyName(_salaryExchangeGross.Item1)),
                        CreateLinkWithCommand(_resources.PensionValueSectionSalaryExchangeGrossLink,
                            pensionDetailTabOperationModel.SalaryExchangeTooltipAction, pensionDetailTabOperationModel.AdditionalAnalyticsContext),
                        ElementTitleValueStyle.WithoutBullet));
                }
            }

            // Returns a single collection that holds every element in the order it was added.
            return new List<ElementCollectionViewModel>
            {
                new ElementCollectionViewModel() {Elements = elements},
            };
        }

        /// <summary>
        /// The standard layout picks its fund value rows through three mutually exclusive branches.
        /// It then adds a payments block with up to nine amount rows and a closing divider.
        /// </summary>
        private IList<ElementCollectionViewModel> CreateDetailSection(PensionDetailTabOperationModel pensionDetailTabOperationModel)
        {
            var elements = new List<ElementViewModel>();

            // This disclaimer depends only on FundValue, so a zero FundValue with a positive
            // AccumulationFundValue shows both the disclaimer and the accumulation row.
            if (!_pensionProduct.FundValue.IsNonZeroValue())
            {
                elements.Add(new ElementTextViewModel(_resources.PensionNoPaymentsDisclaimer,
                    ElementTextStyle.Base, new ElementMargins(ElementMargin.One, ElementMargin.Two, ElementMargin.One, ElementMargin.One)));
            }

            // The branches are tried in order. Accumulation 1000 with drawdown 500 shows both
            // rows, and accumulation 1000 with drawdown 0 shows accumulation only. Accumulation 0
            // falls through to the plain fund value row, and so does a positive accumulation with
            // a negative drawdown.
            if (_pensionProduct.AccumulationFundValue > 0 && _pensionProduct.DrawdownFundValue > 0)
            {
                elements.Add(new ElementTitleValueViewModel(_resources.PensionValueSectionAccumulationFundValue,
                    _pensionProduct.AccumulationFundValue.ToCurrencyString(),
                    CreateLinkWithCommand(_resources.PensionValueSectionAccumulationFundValueLink, pensionDetailTabOperationModel.AccumulationFundValueTooltipAction, pensionDetailTabOperationModel.AdditionalAnalyticsContext),
                    ElementTitleValueStyle.Default,
                    ElementTitleValueOptions.None,
                    new ElementMargins(ElementMargin.One, ElementMargin.One, ElementMargin.One, ElementMargin.Half)));
                // The drawdown row uses the constructor defaults for style and margins, unlike the
                // accumulation row above it.
                elements.Add(new ElementTitleValueViewModel(_resources.PensionValueSectionDrawdownFundValue,
                    _pensionProduct.DrawdownFundValue.ToCurrencyString(),
                    CreateLinkWithCommand(_resources.PensionValueSectionDrawdownFundValueLink, pensionDetailTabOperationModel.DrawdownFundValueTooltipAction, pensionDetailTabOperationModel.AdditionalAnalyticsContext)));
            }
            else if (_pensionProduct.AccumulationFundValue > 0 && _pensionProduct.DrawdownFundValue == 0)
            {
                elements.Add(new ElementTitleValueViewModel(_resources.PensionValueSectionAccumulationFundValue,
                    _pensionProduct.AccumulationFundValue.ToCurrencyString(),
                    CreateLinkWithCommand(_resources.PensionValueSectionAccumulationFundValueLink, pensionDetailTabOperationModel.AccumulationFundValueTooltipAction, pensionDetailTabOperationModel.AdditionalAnalyticsContext),
                    ElementTitleValueStyle.Default,
                    ElementTitleValueOptions.None,
                    new ElementMargins(ElementMargin.One, ElementMargin.One, ElementMargin.One, ElementMargin.Half)));
            }
            else if (_pensionProduct.FundValue.IsNonZeroValue())
            {
                elements.Add(new ElementTitleValueViewModel(_resources.PensionValueSectionYourFundValue,
                    _pensionProduct.FundValue?.ToCurrencyString(),
                    null,
                    ElementTitleValueStyle.WithoutBullet,
                    ElementTitleValueOptions.None,
                    new ElementMargins(ElementMargin.One, ElementMargin.One, ElementMargin.One, ElementMargin.Half)));
            }

            // Uses the same entry rule as the administrator payments block.
            if ((_pensionProduct.FundValue.IsNonZeroValue() ||
                _pensionProduct.AccumulationFundValue > 0) &&
                _pensionProduct.Payments.IsNotNullOrEmpty())
            {
                elements.Add(new ElementDividerViewModel());

                elements.Add(new ElementTextViewModel(_resources.PensionValueSectionRegularPayments,
                   ElementTextStyle.Header, Alignment.Left));

                // Shown only when Initialize computed the all-monthly total.
                if (_monthlyContributionsValue.IsNonZeroValue())
                {
                    elements.Add(new ElementTitleValueViewModel(_resources.PensionValueSectionTotalMonthlyContributions,
                        _monthlyContributionsValue?.ToCurrencyString()));
                }

                if (_yourPayment?.Item2.IsNonZeroValue() ?? false)
                {
                    // The gross or net link text is used twice: it is inserted into the row title
                    // and used as the link itself. The tooltip action follows the same flag.
                    var link = _yourPayment.Item3 ? _resources.PensionValueSectionGrossLink : _resources.PensionValueSectionNetLink;
                    elements.Add(new ElementTitleValueViewModel(
                        string.Format(_resources.PensionValueSectionFormat, link),
                        string.Format(_resources.PaymentValueFormat, _yourPayment?.Item2.ToCurrencyString(),
                            _frequencyNameMapper.GetFrequencyName(_yourPayment.Item1)),
                        CreateLinkWithCommand(link, _yourPayment.Item3 ? pensionDetailTabOperationModel.YourRegularPaymentGrossTooltipAction : pensionDetailTabOperationModel.YourRegularPaymentNetTooltipAction, pensionDetailTabOperationModel.AdditionalAnalyticsContext)));
                }

                if (_taxReliefValue?.Item2.IsNonZeroValue() ?? false)
                {
                    elements.Add(new ElementTitleValueViewModel(_resources.PensionValueSectionTaxRelief,
                        string.Format(_resources.PaymentValueFormat, _taxReliefValue?.Item2.ToCurrencyString(),
                            _frequencyNameMapper.GetFrequencyName(_taxReliefValue.Item1)),
                        CreateLinkWithCommand(_resources.PensionValueSectionTaxReliefLink,
                            pensionDetailTabOperationModel.TaxReliefTooltipAction, pensionDetailTabOperationModel.AdditionalAnalyticsContext)));
                }

                // Uses its own label and link text, different from the administrator employer
                // gross row, but the same tooltip action.
                if (_employerValue?.Item2.IsNonZeroValue() ?? false)
                {
                    elements.Add(new ElementTitleValueViewModel(_resources.PensionValueSectionEmployer,
                        string.Format(_resources.PaymentValueFormat, _employerValue?.Item2.ToCurrencyString(),
                            _frequencyNameMapper.GetFrequencyName(_employerValue.Item1)),
                        CreateLinkWithCommand(_resources.PensionValueSectionEmployerLink,
                            pensionDetailTabOperationModel.EmployerContributionTooltipAction, pensionDetailTabOperationModel.AdditionalAnalyticsContext)));
                }

                // The amount here is the net amount taken in Initialize.
                if (_thirdPartyValue?.Item2.IsNonZeroValue() ?? false)
                {
                    elements.Add(new ElementTitleValueViewModel(_resources.PensionValueSectionThirdPartyPayments,
                        string.Format(_resources.PaymentValueFormat, _thirdPartyValue?.Item2.ToCurrencyString(),
                            _frequencyNameMapper.GetFrequencyName(_thirdPartyValue.Item1)),
                        CreateLinkWithCommand(_resources.PensionValueSectionThirdPartyPaymentsLink,
                            pensionDetailTabOperationModel.ThirdPartyPaymentTooltipAction, pensionDetailTabOperationModel.AdditionalAnalyticsContext)));
                }

                if (_additionalVoluntaryContribution?.Item2.IsNonZeroValue() ?? false)
                {
                    // The AVC title names gross or net according to the flag, but the link always
                    // uses the AVC link text and the AVC tooltip.
                    var link = _additionalVoluntaryContribution.Item3 ? _resources.PensionValueSectionGrossLink : _resources.PensionValueSectionNetLink;
                    elements.Add(new ElementTitleValueViewModel(string.Format(_resources.PensionValueSectionAdditionalVoluntaryContributionFormat, link),
                        string.Format(_resources.PaymentValueFormat, _additionalVoluntaryContribution.Item2.ToCurrencyString(),
                            _frequencyNameMapper.GetFrequencyName(_additionalVoluntaryContribution.Item1)),
                        CreateLinkWithCommand(_resources.PensionValueSectionYourAVCLink,
                            pensionDetailTabOperationModel.YourAvcTooltipAction, pensionDetailTabOperationModel.AdditionalAnalyticsContext)));
                }

                // The amount may be gross or net, but the label does not say which.
                if (_employerAdditionalVoluntaryContribution?.Item2.IsNonZeroValue() ?? false)
                {
                    elements.Add(new ElementTitleValueViewModel(_resources.PensionValueSectionEmployerAvc,
                        string.Format(_resources.PaymentValueFormat, _employerAdditionalVoluntaryContribution?.Item2.ToCurrencyString(),
                            _frequencyNameMapper.GetFrequencyName(_employerAdditionalVoluntaryContribution.Item1)),
                        CreateLinkWithCommand(_resources.PensionValueSectionEmployerAvcLink,
                            pensionDetailTabOperationModel.EmployerAvcTooltipAction, pensionDetailTabOperationModel.AdditionalAnalyticsContext)));
                }

                // Direct debit always uses the net link text, matching its net-only amount.
                if (_directDebit?.Item2.IsNonZeroValue() ?? false)
                {
                    elements.Add(new ElementTitleValueViewModel(_resources.PensionValueSectionDirectDebit,
                        string.Format(_resources.PaymentValueFormat, _directDebit?.Item2.ToCurrencyString(),
                            _frequencyNameMapper.GetFrequencyName(_directDebit.Item1)),
                        CreateLinkWithCommand(_resources.PensionValueSectionNetLink,
                            pensionDetailTabOperationModel.DirectDebitTooltipAction, pensionDetailTabOperationModel.AdditionalAnalyticsContext)));
                }

                // Shares its label and link text with the earlier tax relief row; only the source
                // tuple and the tooltip action differ.
                if (_directDebitTaxRelief?.Item2.IsNonZeroValue() ?? false)
                {
                    elements.Add(new ElementTitleValueViewModel(_resources.PensionValueSectionTaxRelief,
                        string.Format(_resources.PaymentValueFormat, _directDebitTaxRelief?.Item2.ToCurrencyString(),
                            _frequencyNameMapper.GetFrequencyName(_directDebitTaxRelief.Item1)),
                        CreateLinkWithCommand(_resources.PensionValueSectionTaxReliefLink,
                            pensionDetailTabOperationModel.TaxReliefDirectDebitTooltipAction, pensionDetailTabOperationModel.AdditionalAnalyticsContext)));
                }

                // The closing divider with custom margins is added only inside the payments block,
                // so a product without payments or value gets no trailing divider.
                elements.Add(new ElementDividerViewModel(new ElementMargins(ElementMargin.Zero,
                        ElementMargin.Half, ElementMargin.Zero, ElementMargin.Zero)));
            }

            return new List<ElementCollectionViewModel>
            {
                new ElementCollectionViewModel() {Elements = elements},
            };
        }

        /// <summary>
        /// Adds action buttons in a fixed order: snapshot, payment breakdown, funds invested,
        /// transfer, documents, more, then help. Every button is optional except help.
        /// </summary>
        private IList<ElementCollectionViewModel> CreateDetailsNavigationSection(PensionDetailTabOperationModel pensionDetailTabOperationModel)
        {
            var detailsNavigationElement = new List<ElementViewModel>();
            // All three conditions must hold. The property pattern also fails when
            // AdditionalInformationAvailability is null, and IsProviderWhitelisted is evaluated
            // only after the first two pass.
            var snapshotProviderWhitelist = pensionDetailTabOperationModel.IsSnapshotEnabled
                                            && _pensionProduct.AdditionalInformationAvailability is {ViewPensionSnapshot: true} 
                                            && IsProviderWhitelisted(_pensionProduct);

            if (snapshotProviderWhitelist)
            {
                detailsNavigationElement.Add(new ElementLargeActionViewModel(_resources.PensionValueButtonYourPensionSnapshot,
                    _resources.PensionValueButtonYourPensionSnapshotDetail, imageData: null, command: CreateAutoResettingCommand(pensionDetailTabOperationModel.SnapshotAction, _resources.PensionValueButtonYourPensionSnapshot, pensionDetailTabOperationModel.AdditionalAnalyticsContext),
                    elementMargins: new ElementMargins(ElementMargin.One, ElementMargin.Two, ElementMargin.One, ElementMargin.Zero)));
            }

            // These visibility flags come from the behaviour that Initialize set up with the
            // product.
            if (_pensionVisibilityBehavior.YourPaymentBreakdownNavigationVisible)
            {
                detailsNavigationElement.Add(new ElementLargeActionViewModel(_resources.PensionValueButtonPaymentBreakdownAndPerformance,
                    _resources.PensionValueButtonPaymentBreakdownAndPerformanceDetail, imageData: null, command: CreateAutoResettingCommand(pensionDetailTabOperationModel.PaymentBreakdownAction, _resources.PensionValueButtonPaymentBreakdownAndPerformance, pensionDetailTabOperationModel.AdditionalAnalyticsContext),
                    elementMargins: new ElementMargins(ElementMargin.One, ElementMargin.Two, ElementMargin.One, ElementMargin.Zero)));
            }

            if (_pensionVisibilityBehavior.HowMyFundsAreInvestedNavigationVisible)
            {
                detailsNavigationElement.Add(new ElementLargeActionViewModel(_resources.PensionValueButtonFundsInvested,
                    _resources.PensionValueButtonFundsInvestedDetail, imageData: null, command: CreateAutoResettingCommand(pensionDetailTabOperationModel.HowFundsAreInvestedAction, _resources.PensionValueButtonFundsInvested, pensionDetailTabOperationModel.AdditionalAnalyticsContext),
                    elementMargins: new ElementMargins(ElementMargin.One, ElementMargin.One, ElementMargin.One, ElementMargin.Zero)));
            }

            if (_pensionVisibilityBehavior.TransferValueNavigationVisible)
            {
                detailsNavigationElement.Add(new ElementLargeActionViewModel(_resources.PensionValueButtonTransfer,
                    _resources.PensionValueButtonTransferDetail, imageData: null, command: CreateAutoResettingCommand(pensionDetailTabOperationModel.TransferValueAction, _resources.PensionValueButtonTransfer, pensionDetailTabOperationModel.AdditionalAnalyticsContext),
                    elementMargins: new ElementMargins(ElementMargin.One, ElementMargin.One, ElementMargin.One, ElementMargin.Zero)));
            }

            // Documents need both the behaviour flag and the context's feature toggle.
            if (_pensionVisibilityBehavior.PensionDocumentsVisible && pensionDetailTabOperationModel.PensionDocumentsFeatureToggleEnabled)
            {
                detailsNavigationElement.Add(new ElementLargeActionViewModel(_resources.ViewPensionDocumentsButton,
                    _resources.ViewPensionDocumentsButtonDetail, imageData: null, command: CreateAutoResettingCommand(pensionDetailTabOperationModel.ViewPensionDocumentsAction, _resources.ViewPensionDocumentsButton, pensionDetailTabOperationModel.AdditionalAnalyticsContext),
                    elementMargins: new ElementMargins(ElementMargin.One, ElementMargin.One, ElementMargin.One, ElementMargin.Zero)));
            }
            if (_pensionVisibilityBehavior.MoreFromYourPensionVisible)
            {
                detailsNavigationElement.Add(new ElementLargeActionViewModel(_resources.MoreFromYourPensionButton,
                    _resources.MoreFromYourPensionButtonDetail, imageData: null, command: CreateAutoResettingCommand(pensionDetailTabOperationModel.MoreFromYourPensionAction, _resources.MoreFromYourPensionButton, pensionDetailTabOperationModel.AdditionalAnalyticsContext),
                    elementMargins: new ElementMargins(ElementMargin.One, ElementMargin.One, ElementMargin.One, ElementMargin.Zero)));
            }

            // Help is always added, last, with the product's policy number formatted into its
            // additional info.
            detailsNavigationElement.Add(new ElementLargeActionViewModel(_resources.PensionValueButtonHelp,
                _resources.PensionValueButtonHelpDetail, imageData: null, command: CreateAutoResettingCommand(pensionDetailTabOperationModel.HelpAction, _resources.PensionValueButtonHelp, pensionDetailTabOperationModel.AdditionalAnalyticsContext),
                elementMargins: new ElementMargins(ElementMargin.One, ElementMargin.One, ElementMargin.One, ElementMargin.Three),
                additionalInfo: string.Format(_resources.PensionValueButtonHelpAdditionalInfoFormat, _pensionProduct.PolicyNumber)));

            return new List<ElementCollectionViewModel>
            {
                new ElementCollectionViewModel() {Elements = detailsNavigationElement}
            };
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Returns a predicate that compares a payment's type with the given type.
        /// </summary>
        private static Func<PensionPayment, bool> MatchPaymentType(PensionPaymentType paymentType)
            => x => x.PaymentType == paymentType;

        /// <summary>
        /// Wraps an action in an auto-resetting command and substitutes a completed no-op task when
        /// the action is null, so every button gets a command. The button title doubles as the
        /// analytics name.
        /// </summary>
        private NonMvvmCrossAutoResettingAsyncCommand CreateAutoResettingCommand(
            Func<Task> function,
            string analyticsName,
            IDictionary<string, object> analyticsContext
            ) => new NonMvvmCrossAutoResettingAsyncCommand(function ?? (() => Task.CompletedTask)
                , 1000, analyticsName, analyticsContext);

        /// <summary>
        /// Returns a one-item list pairing the link text with its command. The link text also
        /// serves as the analytics name, and a null action becomes a no-op.
        /// </summary>
        private IList<KeyValuePair<string, IAsyncCommand>> CreateLinkWithCommand(string linkText, Func<Task> command, IDictionary<string, object> analyticsContext)
        {
            var commandList = new List<KeyValuePair<string, IAsyncCommand>>();

            commandList.Add(new KeyValuePair<string, IAsyncCommand>(linkText, new NonMvvmCrossAsyncCommand(command ?? (() => Task.CompletedTask), analyticsName: linkText, analyticsContext: analyticsContext)));

            return commandList;
        }

        #endregion
    }
}
