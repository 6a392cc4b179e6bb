/*
 * Builds the review screen shown before a single pension payment is confirmed, as one flat list of
 * display elements filled from the stored payment session. Initialize reads the session, appends
 * rows in display order (header, payment details, amounts, allocation, disclaimers, actions) and
 * assigns the finished list to Elements in one step. The commands on the passed model are bound to
 * link texts and buttons, so the caller must supply them before calling Initialize. Elements stays
 * null until Initialize has run.
 */
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    public class SinglePaymentInAppSubmitOperation : BaseViewModelOperation, ISinglePaymentInAppSubmitOperation
    {
        private const string ImageReviewYourPayment = "icon_review_payment";

        /// <summary>
        /// Replaced whole on each Initialize and never changed in place.
        /// </summary>
        private IList<ElementViewModel> _elements;
        private readonly ISynchronousBasicRepository<SinglePaymentSession> _sessionRepository;
        private readonly ISinglePaymentInAppSubmitResources _resources;

        /// <summary>
        /// Each assignment notifies the containing view model, so the list is set once, after it is
        /// fully built.
        /// </summary>
        public IList<ElementViewModel> Elements
        {
            get { return _elements; }
            private set
            {
                _elements = value;
                RaisePropertyChangedForContainingViewModel(nameof(Elements));
            }
        }
        /// <summary>
        /// Takes the session store and the localised texts; nothing is read from them until
        /// Initialize runs.
        /// </summary>
        public SinglePaymentInAppSubmitOperation
            (ISynchronousBasicRepository<SinglePaymentSession> sessionRepository,
            ISinglePaymentInAppSubmitResources resources)
        {
            _sessionRepository = sessionRepository;
            _resources = resources;
        }

        public void Initialize(SinglePaymentInAppSubmitOperationModel operationModel)
        {
            // The session is read on every call, so calling Initialize again rebuilds the list
            // from the current stored values.
            var singlePaymentSession = _sessionRepository.Get<SinglePaymentSession>();


            var elements = new List<ElementViewModel>
            {
                new ElementImageViewModel(new ImageData(ImageSource.ExternalImage, ImageReviewYourPayment), ImageSize.Large),
                new ElementTextViewModel(_resources.ReviewPaymentTitle, ElementTextStyle.Heading2, Alignment.Center),
                new ElementTextViewModel(_resources.ReviewPaymentDescription, ElementTextStyle.Body, Alignment.Center),
                new ElementDividerViewModel(),
                new ElementTextViewModel(_resources.PaymentInformationHeader, ElementTextStyle.Heading2, Alignment.Left),
                new ElementPrioritizedTitleValueViewModel(_resources.EmploymentHeader, singlePaymentSession.EmploymentStatus),
                new ElementPrioritizedTitleValueViewModel(_resources.ResidencyHeader, singlePaymentSession.ResidencyStatus)
            };

            // Occupation is optional and gets no row when it has no value.
            if (singlePaymentSession.CurrentOccupation.IsNotNullOrEmpty())
            {
                elements.Add(new ElementPrioritizedTitleValueViewModel(_resources.OccupationHeader, singlePaymentSession.CurrentOccupation));
            }

            // A zero salary is taken to mean none was given, so its row is left out; 0.00m also
            // compares equal to 0m and is left out.
            if (!singlePaymentSession.AnnualSalary.Equals(0m))
            {
                elements.Add(new ElementPrioritizedTitleValueViewModel(_resources.AnnualSalaryHeader, singlePaymentSession.AnnualSalary.ToCurrencyString()));
            }

            elements.TryAddRange(new List<ElementViewModel>
            {
                new ElementDividerViewModel(new ElementMargins(ElementMargin.Normal, ElementMargin.None)),
                new ElementPrioritizedTitleValueViewModel(_resources.FundSourceHeader, singlePaymentSession.FundSource)
            });

            // Eligible sessions show two rows with info links, and the others show a single amount
            // row under a different header.
            if (singlePaymentSession.IsEligibleForTaxRelief)
            {
                var paymentAmountLinkTexts = new List<KeyValuePair<string, IAsyncCommand>>
                {
                    new KeyValuePair<string, IAsyncCommand>(_resources.PaymentAmountHeaderLinkText, operationModel.NetInfoCommand)
                };

                var taxReliefLinkTexts = new List<KeyValuePair<string, IAsyncCommand>>
                {
                    new KeyValuePair<string, IAsyncCommand>(_resources.TaxReliefLinkText, operationModel.TaxReliefInfoCommand)
                };

                // The second row shows the gross total, not the relief alone: a payment of 800
                // with relief of 200 displays 1000 here.
                var totalPaymentAmount = singlePaymentSession.PaymentAmount + singlePaymentSession.TaxReliefAmount;

                elements.TryAddRange(new List<ElementViewModel>
                {
                    new ElementPrioritizedTitleValueViewModel(_resources.PaymentAmountHeader,
                        singlePaymentSession.PaymentAmount.ToCurrencyString(), paymentAmountLinkTexts),
                    new ElementPrioritizedTitleValueViewModel(_resources.TaxReliefHeader,
                        totalPaymentAmount.ToCurrencyString(), taxReliefLinkTexts)
                });
            }
            else
            {
                elements.Add(new ElementPrioritizedTitleValueViewModel(_resources.PaymentAmountNoTaxReliefHeader,
                    singlePaymentSession.PaymentAmount.ToCurrencyString()));
            }
           
            elements.TryAddRange(new List<ElementViewModel>
            {
                new ElementDividerViewModel(),
                new ElementTextViewModel(_resources.PaymentAllocationHeader, ElementTextStyle.Heading2, Alignment.Left)
            });

            // Allocation rows split the same gross amount when relief applies, so they add up to
            // the figure shown above.
            var monetaryValue = singlePaymentSession.IsEligibleForTaxRelief
                ? singlePaymentSession.PaymentAmount + singlePaymentSession.TaxReliefAmount
                : singlePaymentSession.PaymentAmount;

            // A named investment approach takes the whole amount in one row; otherwise each fund
            // gets its percentage share.
            if (singlePaymentSession.InvestmentApproach.IsNotNullOrEmpty())
            {
                elements.Add(new ElementPrioritizedTitleValueViewModel(singlePaymentSession.InvestmentApproach, monetaryValue.ToCurrencyString()));
            }
            else
            {
                // A missing suggested allocation counts as 0 percent, so that fund is listed with
                // a zero amount.
                elements.TryAddRange(singlePaymentSession.FundAllocations.Select(fundAllocation => new ElementPrioritizedTitleValueViewModel(fundAllocation.FundName, CalculateMonetaryValue(monetaryValue, fundAllocation.SuggestedAllocation.GetValueOrDefault()))));
            }

            // The closing block puts the disclaimers above the confirm and help buttons, which run
            // the caller's commands.
            elements.TryAddRange(new List<ElementViewModel>
            {
                new ElementDividerViewModel(),
                new ElementTextViewModel(_resources.PaymentDisclaimerParagraphOne, ElementTextStyle.SmallBody),
                new ElementTextViewModel(_resources.PaymentDisclaimerParagraphTwo, ElementTextStyle.SmallBody),
                new ElementTextViewModel(_resources.PaymentDisclaimerParagraphThree, ElementTextStyle.SmallBody),
                new ElementTextViewModel(_resources.PaymentDisclaimerParagraphFour),
                new ElementActionViewModel(operationModel.NextCommand, CallToActionStyleType.Primary, _resources.ConfirmButton),
                new ElementActionViewModel(operationModel.NeedHelpCommand, CallToActionStyleType.BlueText, _resources.NeedHelpButton)
            });

            Elements = elements;
        }

        /// <summary>
        /// Converts a whole-number percentage into an amount. The cast to decimal comes before the
        /// division because integer 25 / 100 would be 0. For example, 1000 at 25 gives 1000 * 0.25
        /// = 250.
        /// </summary>
        private static string CalculateMonetaryValue(decimal paymentAmount, int allocatedAmount)
        {
            var calculatedValue = paymentAmount * ((decimal)allocatedAmount / 100);
            return calculatedValue.ToCurrencyString();
        }
    }

    /// <summary>
    /// Holds the commands the caller passes to Initialize; the two info commands back the link
    /// texts in the tax relief rows, and the other two back the buttons.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public sealed class SinglePaymentInAppSubmitOperationModel
    {
        public IAsyncCommand NetInfoCommand { get; set; }
        public IAsyncCommand TaxReliefInfoCommand { get; set; }
        public IAsyncCommand<string> NextCommand { get; set; }
        public IAsyncCommand<string> NeedHelpCommand { get; set; }
    }
}
