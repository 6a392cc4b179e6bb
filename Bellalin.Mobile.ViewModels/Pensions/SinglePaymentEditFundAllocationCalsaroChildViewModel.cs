/*
 * Builds the screen for splitting a single payment across the session's funds that are not
 * soft-closed, each entered as a whole-number percentage. SetUp reads the session, gives every
 * active fund an editable element and keeps a list of entered values in the same order. Each input
 * callback writes its slot, recomputes the remaining percentage, restyles the remaining-percentage
 * element and enables Confirm only at exactly 0% left. Confirm writes the values back to the
 * session's funds by position, saves the session and then runs the caller's command.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Acr.Collections;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class SinglePaymentEditFundAllocationCalsaroChildViewModel : BaseChildViewModel, ISinglePaymentEditFundAllocationCalsaroChildViewModel
    {
        /// <summary>
        /// One entry per active fund, in the same order as the filtered session list; the index
        /// given to each fund's callback points into this list.
        /// </summary>
        private IList<int> _userFundAllocations;
        private ElementPrioritizedTitleValueViewModel _percentageToAllocateViewModel;

        private SinglePaymentSession _singlePaymentSession;
        private readonly ISynchronousBasicRepository<SinglePaymentSession> _sessionRepository;
        private readonly ICalsaroFundAllocationElementMapper _fundAllocationElementMapper;
        private readonly ISinglePaymentInAppEditFundAllocationResources _resources;

        public IList<ElementEditableValueViewModel> FundViewModels { get; private set; }

        public ElementPrioritizedTitleValueViewModel PercentageToAllocateViewModel
        {
            get { return _percentageToAllocateViewModel; }
            private set { SetPropertyIfChanged(ref _percentageToAllocateViewModel, value); }
        }

        public ElementActionViewModel ConfirmActionViewModel { get; private set; }

        public SinglePaymentEditFundAllocationCalsaroChildViewModel(ISynchronousBasicRepository<SinglePaymentSession> sessionRepository,
            ICalsaroFundAllocationElementMapper fundAllocationElementMapper, ISinglePaymentInAppEditFundAllocationResources resources)
        {
            _sessionRepository = sessionRepository;
            _fundAllocationElementMapper = fundAllocationElementMapper;
            _resources = resources;
        }

        /// <summary>
        /// Must run before any input arrives, because the callbacks and UpdateAllocationsAndConfirm
        /// rely on the session, list and view models set here.
        /// </summary>
        public void SetUp(IAsyncCommand changesConfirmedCommand, string fundInfoTappedTag = null, string faqTappedTag = null)
        {
            _singlePaymentSession = _sessionRepository.Get<SinglePaymentSession>();

            List<Fund> activeFunds = _singlePaymentSession.FundAllocations.Where(f => !f.IsSoftClosed).ToList();

            // Every fund starts at 0, so the remaining total starts at 100 to match the initial
            // label below.
            _userFundAllocations = activeFunds.Select(f => 0).ToList();

            FundViewModels = activeFunds.Select((f, i) => CreateFundViewModel(f, i, fundInfoTappedTag, faqTappedTag)).ToList();

            PercentageToAllocateViewModel = new ElementPrioritizedTitleValueViewModel(
                SinglePaymentInAppEditFundAllocationStrings.PercentageToAllocate,
                FormatAsPercentage(100)
            );

            // Stays disabled until the entered values add up to exactly 100.
            ConfirmActionViewModel = new ElementActionViewModel(
                new NonMvvmCrossAsyncCommand<string>(_ => UpdateAllocationsAndConfirm(changesConfirmedCommand)),
                CallToActionStyleType.Red,
                _resources.ButtonConfirm
            )
            {
                Enabled = false
            };
        }

        private string FormatAsPercentage(int value)
        {
            return string.Format(PensionStrings.PercentageFormat, value);
        }

        private ElementEditableValueViewModel CreateFundViewModel(Fund fund, int index, string fundInfoTappedTag, string faqTappedTag)
        {
            return _fundAllocationElementMapper.CreateEditableFundElement(fund, _singlePaymentSession.PensionProduct.SecurePolicyNumber, index,
                OnInput(index), fundInfoTappedTag, faqTappedTag);
        }

        private System.Action<string> OnInput(int index)
        {
            return text =>
            {
                int newValue;
                // Text that does not parse as an integer, including an empty field, counts as 0,
                // so clearing a field gives its share back to the remaining total.
                _userFundAllocations[index] = int.TryParse(text, out newValue) ? newValue : 0;

                // For example, inputs 60 and 30 leave 10 and keep Confirm disabled, while 60 and
                // 50 give -10, which switches both texts to the error styles.
                int userPercentageLeft = 100 - _userFundAllocations.Sum();

                PercentageToAllocateViewModel.ValueText = FormatAsPercentage(userPercentageLeft);
                PercentageToAllocateViewModel.ValueTextStyle = userPercentageLeft < 0
                    ? ElementTextStyle.ErrorMedium
                    : ElementTextStyle.BodyChartTitle1Value;
                PercentageToAllocateViewModel.TitleTextStyle = userPercentageLeft < 0
                    ? ElementTextStyle.ErrorSmall
                    : ElementTextStyle.BodyChartTitle1;
                ConfirmActionViewModel.Enabled = userPercentageLeft == 0;

                // Only properties of the existing element change and the reference stays the same,
                // so a change notification is raised for it explicitly to make bindings refresh.
                RaisePropertyChanged(()=>PercentageToAllocateViewModel);
            };
        }

        private async Task UpdateAllocationsAndConfirm(IAsyncCommand changesConfirmedCommand)
        {
            // The same filter as in SetUp is applied again, so the positions here match those in
            // _userFundAllocations, provided the session's fund list has not been reordered since
            // SetUp.
            _singlePaymentSession.FundAllocations.Where(f => !f.IsSoftClosed).Each((index, fund) => fund.SuggestedAllocation = _userFundAllocations[index]);
            _sessionRepository.Update(_singlePaymentSession);

            await changesConfirmedCommand.ExecuteAsync(null);
        }
    }
}
