/*
 * Drives the screen where the user picks their own percentage for each fund in the session,
 * presented as step 2 of 3. SetUp loads the session and wraps the caller's continue command so
 * that allocations are saved before it runs. Each non-cash fund element writes its parsed value
 * straight onto its Fund object and triggers a recount. The recount sets the remaining text and
 * over-limit flag, and enables Continue only at exactly 100. Fund element actions are passed on to
 * listeners through UserEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Threading;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Support.ConfirmationDialer;
using Bellalin.Mobile.ViewModels.Support.Products.Cards;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class SinglePaymentFundAllocationMyMoneyChooseYourOwnChildViewModel : BaseSinglePaymentFundAllocationChildViewModel, ISinglePaymentFundAllocationMyMoneyChooseYourOwnChildViewModel
    {
        private readonly ISynchronousBasicRepository<SinglePaymentSession> _sessionRepository;
        private readonly IMyMoneyFundAllocationElementMapper _elementMapper;
        private string _percentageLeftToAllocate;
        private bool _isTotalPercentOverLimit;
        private SinglePaymentSession _sessionModel;
        /// <summary>
        /// The caller's command, run only after the allocations have been written to the session.
        /// </summary>
        private IAsyncCommand<string> _continueCommand;
        public event EventHandler<SinglePaymentFundAllocationEventArgs> UserEvent;

        public IList<ElementColoredEdgeContainerViewModel> FundAllocations { get; private set; }

        public string PercentageLeftToAllocate
        {
            get { return _percentageLeftToAllocate; }
            private set { SetPropertyIfChanged(ref _percentageLeftToAllocate, value); }
        }

        public bool IsTotalPercentOverLimit
        {
            get { return _isTotalPercentOverLimit; }
            private set { SetPropertyIfChanged(ref _isTotalPercentOverLimit, value); }
        }


        protected override int NoOfSteps => 3;
        protected override int CurrentStep => 2;

        protected override string PhoneNumber => PhoneNumberStrings.MyMoneySinglePaymentGeneralEnquiries;

        public SinglePaymentFundAllocationMyMoneyChooseYourOwnChildViewModel(IMainThreadComponent mainThreadComponent,
            IConfirmationDialer confirmationDialer,
            ISinglePaymentInAppCommonResources commonResources,
            ISynchronousBasicRepository<SinglePaymentSession> sessionRepository,
            IMyMoneyFundAllocationElementMapper elementMapper) : base(mainThreadComponent,
            confirmationDialer, commonResources)
        {
            _sessionRepository = sessionRepository;
            _elementMapper = elementMapper;
        }

        public void SetUp(IAsyncCommand<string> continueCommand, IAsyncCommand<string> needHelpCommand)
        {
            _sessionModel = _sessionRepository.Get<SinglePaymentSession>();

            _continueCommand = continueCommand;
            // The base class receives PreContinueCommand rather than _continueCommand, which is
            // how saving is placed in front of the caller's continue step.
            SetUp(new NonMvvmCrossAsyncCommand<string>(PreContinueCommand), needHelpCommand, SinglePaymentFundAllocationStrings.InvestInDifferentFundInfoMyMoney);
            // FundAllocations may still be null here, in which case the sum is null, the
            // over-limit flag is false and Continue stays disabled.
            CalculateAllocationRemaining();
        }

        protected override void HandleActionTag(SinglePaymentFundAllocationEventType tag)
        {
            UserEvent?.Invoke(this, new SinglePaymentFundAllocationEventArgs(tag));
        }

        protected override void SetUpFundAllocations()
        {
            FundAllocations = _sessionModel.FundAllocations.Select((fund) =>
            {
                // A fund whose caveats include CashFund gets an element with only a call-us action
                // and no value callback, so it cannot add to the total.
                return fund.Caveats.IsNotNullOrEmpty(x => x == Caveats.CashFund)
                    ? _elementMapper.CreateCashFundViewModel(() => OnCallUsTapped(SinglePaymentFundAllocationEventType.PaymentToCashCallUsTapped), HandleActionTag)
                    : _elementMapper.CreateFundViewModel(fund, _sessionModel.PensionProduct.SecurePolicyNumber,
                        s => OnFundValueChanged(fund, s), HandleActionTag);
            }).ToList();

            CalculateAllocationRemaining();
        }

        /// <summary>
        /// A value that fails to parse leaves fundValue at zero, because decimal.TryParse sets its
        /// out value to 0 on failure.
        /// </summary>
        protected void OnFundValueChanged(Fund fund, string unparsedValue)
        {
            decimal fundValue;
            decimal.TryParse(unparsedValue, out fundValue);
            fund.AllocatedPercentage = fundValue;
            CalculateAllocationRemaining();
        }

        private void CalculateAllocationRemaining()
        {
            const int limit = 100;

            // Elements whose data context is not a Fund count as zero. The result is a nullable
            // decimal that is null while FundAllocations is unset.
            var totalFundValues = FundAllocations?.Sum(elementVm => (elementVm.DataContextObject as Fund)?.AllocatedPercentage ?? decimal.Zero);

            // For example, 70 and 40 give a total of 110, so this flag is true, the label reads
            // "-10%" and Continue is disabled.
            IsTotalPercentOverLimit = totalFundValues > limit;
            PercentageLeftToAllocate = $"{limit - totalFundValues}%";

            // The Continue element comes from the base class and may not exist yet when this first
            // runs, so it is only updated when present.
            if (ContinueViewModel != null)
            {
                ContinueViewModel.Enabled = totalFundValues == limit;
                RaisePropertyChanged(() => ContinueViewModel);
            }

            RaisePropertyChanged(() => PercentageLeftToAllocate);
            RaisePropertyChanged(() => IsTotalPercentOverLimit);
        }

        private async Task PreContinueCommand(string parameter)
        {
            StoreFundAllocationDetailsInSession();
            if (_continueCommand != null)
            {
                await _continueCommand.ExecuteAsync(parameter);
            }
        }

        private void StoreFundAllocationDetailsInSession()
        {
            if (FundAllocations != null && _sessionModel != null)
            {
                // FundAllocations was built by Select over the session's fund list, so position i
                // in both lists refers to the same fund.
                for (int i = 0; i < FundAllocations.Count; i++)
                {
                    var fundVm = FundAllocations[i].DataContextObject as Fund;
                    if (fundVm != null)
                    {
                        var fund = _sessionModel.FundAllocations[i];

                        if (fund != null)
                        {
                            // Soft-closed and cash funds are always saved as zero, whatever their
                            // element holds.
                            fund.AllocatedPercentage = fund.IsSoftClosed ||(fund.Caveats.IsNotNullOrEmpty(x => x == Caveats.CashFund)) ? decimal.Zero : fundVm.AllocatedPercentage;
                        }
                    }
                }

                // The repository is only updated when both the elements and the session are
                // present; otherwise nothing is saved.
                _sessionRepository.Update(_sessionModel);
            }
        }
    }
}
