/*
 * Drives the review step of a manage-beneficiaries flow: it shows the modified beneficiaries held
 * in a stored session and submits them. SetUp must be called first; it stores the onward action,
 * loads the session and builds the list, and both submit and exit read that state. Submit sends
 * the list with the session's policy number while a progress popup is showing, then moves on
 * through the onward action or shows a failure alert. Exit asks for confirmation and, once
 * confirmed, runs the session's own exit action. UserEvent reports each tap, including the
 * confirmation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.Collections;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Profile;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class ReviewBeneficiariesChildViewModel : BaseChildViewModel, IReviewBeneficiariesChildViewModel
    {
        /// <summary>
        /// Current step passed to the progress indicator, which lists the two step labels below.
        /// </summary>
        private const int StepNumber = 2;
        private readonly IBasicRepository<ManageBeneficiariesSession> _sessionRepository;
        private readonly IPensionDetailsDataBehavior _pensionDetailsDataBehavior;
        private readonly ISimplePopupPresenter _simplePopupPresenter;
        private readonly IProgressResources _progressResources;
        private readonly ICommonCtaResources _commonCtaResources;

        private ManageBeneficiariesSession _session;
        private ObservableList<ElementViewModel> _beneficiariesViewModels;
        private Action _onwardJourneyAction;

        /// <summary>
        /// This and the three members below build a new view model, and for the commands a new
        /// command, on every read.
        /// </summary>
        public ElementProgressIndicatorViewModel ProgressIndicatorViewModel => new ElementProgressIndicatorViewModel(
            new List<string>
            {
                PensionStrings.ManageBeneficiariesMakeChangesStep,
                PensionStrings.ManageBeneficiariesReviewStep
            },
            StepNumber);

        public ObservableList<ElementViewModel> BeneficiariesViewModels
        {
            get { return _beneficiariesViewModels; }
            private set { SetPropertyIfChanged(ref _beneficiariesViewModels, value); }
        }

        /// <summary>
        /// The notification's action is an empty label paired with a command that does nothing.
        /// </summary>
        public ElementContextualNotificationViewModel UpdateInfoViewModel =>
            new ElementContextualNotificationViewModel(
                ContextualStatus.Information,
                PensionStrings.SubmitChangesDisclaimer,
                new Tuple<string, IAsyncCommand>(string.Empty, new NonMvvmCrossAsyncCommand(() => Task.CompletedTask)),
                false,
                true,
                false);

        public ElementActionViewModel SubmitActionViewModel => new ElementActionViewModel(
            new NonMvvmCrossAsyncCommand<string>(SubmitAction),
            CallToActionStyleType.Primary,
            CommonStrings.Submit);

        public IAsyncCommand ExitCommand => new NonMvvmCrossAsyncCommand(ExitAction);

        public event EventHandler<ReviewBeneficiariesEventType> UserEvent;

        public ReviewBeneficiariesChildViewModel(
            IBasicRepository<ManageBeneficiariesSession> sessionRepository,
            IPensionDetailsDataBehavior pensionDetailsDataBehavior,
            ISimplePopupPresenter simplePopupPresenter,
            IProgressResources progressResources,
            ICommonCtaResources commonCtaResources)
        {
            _sessionRepository = sessionRepository;
            _pensionDetailsDataBehavior = pensionDetailsDataBehavior;
            _simplePopupPresenter = simplePopupPresenter;
            _progressResources = progressResources;
            _commonCtaResources = commonCtaResources;
        }

        public void SetUp(Action onwardJourneyAction)
        {
            _onwardJourneyAction = onwardJourneyAction;
            // The repository call is waited on synchronously so the session is present before the
            // list is built from it.
            _session = _sessionRepository.Get<ManageBeneficiariesSession>().GetAwaiter().GetResult();
            UpdateBeneficiariesViewModelList();
        }

        private void UpdateBeneficiariesViewModelList()
        {
            var beneficiaryViewModels = new ObservableList<ElementViewModel>();

            if (_session.ModifiedBeneficiariesData.Any())
            {
                int count = _session.ModifiedBeneficiariesData.Count;
                for (int i = 0; i < _session.ModifiedBeneficiariesData.Count; i++)
                {
                    var beneficiary = _session.ModifiedBeneficiariesData[i].Beneficiary;
                    var beneficiaryViewModel = CreateElementBeneficiaryViewModel(beneficiary);

                    beneficiaryViewModels.Add(beneficiaryViewModel);

                    // A divider follows every entry but the last: three beneficiaries give five
                    // elements, entry, divider, entry, divider, entry.
                    if (i < count-1)
                        beneficiaryViewModels.Add(new ElementDividerViewModel(ElementMargins.ExternalNone()));
                }
            }
            else
            {
                // With no modified beneficiaries the list holds only a heading saying there are
                // none.
                beneficiaryViewModels = new ObservableList<ElementViewModel>
                {
                    new ElementTextViewModel(
                        PensionStrings.ZeroBeneficiaries,
                        ElementTextStyle.HeadingLevelThree,
                        ElementMargins.External())
                };
            }

            // The list is assigned as a new instance each time rather than changed in place.
            BeneficiariesViewModels = beneficiaryViewModels;
        }

        private async Task SubmitAction(string arg)
        {
            // The tap is reported before the update starts, whether or not it later succeeds.
            UserEvent?.Invoke(this, ReviewBeneficiariesEventType.SubmitTapped);

            var wasSuccessful = await UpdatePensionBeneficiaries();

            if (wasSuccessful)
            {
                _onwardJourneyAction.Invoke();
            }
            else
            {
                // On failure the onward action is not run and the user stays on this step; the
                // alert's OK command does nothing.
                _simplePopupPresenter.ShowAlert(new AlertViewModel
                {
                    Message = _progressResources.LoadingFailedMessage,
                    NeutralAction = new Tuple<string, IAsyncCommand>(
                        _commonCtaResources.Ok,
                        new NonMvvmCrossAsyncCommand(() => Task.CompletedTask))
                });
            }
        }

        private async Task<bool> UpdatePensionBeneficiaries()
        {
            // The progress popup is awaited open before the request and dismissed once the request
            // returns, whatever its result.
            await _simplePopupPresenter.ShowProgressAsync(_progressResources.FirstLoadingMessage);

            // Only the Beneficiary part of each session entry is sent, in session order.
            var beneficiaries = _session.ModifiedBeneficiariesData.Select(x => x.Beneficiary).ToList();

            var updateResult = await _pensionDetailsDataBehavior.UpdateBeneficiaries(beneficiaries, _session.SecurePolicyNumber);

            await _simplePopupPresenter.DismissProgressAsync();

            // Success means the result carries no Error; any error object counts as failure.
            return updateResult.Error == null;
        }

        private Task ExitAction()
        {
            UserEvent?.Invoke(this, ReviewBeneficiariesEventType.ExitTapped);

            // The alert is not awaited, so the method returns at once and the confirmation runs
            // later from the OK command; Cancel runs a command that does nothing.
            _simplePopupPresenter.ShowAlert(new AlertViewModel
            {
                Title = PensionStrings.ManageBeneficiariesExitTitle,
                Message = PensionStrings.ManageBeneficiariesExitDetail,
                NegativeAction = new Tuple<string, IAsyncCommand>(
                    CommonStrings.Cancel,
                    new NonMvvmCrossAsyncCommand(() => Task.CompletedTask)),
                PositiveAction = new Tuple<string, IAsyncCommand>(
                    CommonStrings.Ok,
                    new NonMvvmCrossAsyncCommand(() =>
                    {
                        // Confirmation raises its own event before the session's exit action,
                        // which is skipped when null.
                        UserEvent?.Invoke(this, ReviewBeneficiariesEventType.ExitConfirmedTapped);
                        _session.ExitConfirmedAction?.Invoke();
                        return Task.CompletedTask;
                    }))
            });

            return Task.CompletedTask;
        }

        private static int ParsePercentage(string percentage)
        {
            // TryParse leaves the value at 0 when parsing fails, and the cast drops any fraction:
            // "40.9" gives 40, while "abc" or null gives 0.
            decimal.TryParse(percentage, out decimal parse);
            return (int)parse;
        }

        private ElementBeneficiaryViewModel CreateElementBeneficiaryViewModel(Beneficiaries beneficiary)
        {
            // The address stays empty when the beneficiary has no postal address; otherwise it is
            // either the same-as-policy-holder text or the first address line with the postcode.
            var address = string.Empty;

            if (beneficiary.PostalAddress != null)
            {
                if (beneficiary.PostalAddress.IsSameAsPolicyHolder)
                {
                    address = PensionStrings.SameAsPolicyHolder;
                }
                else
                {
                    address = string.Format(PensionStrings.AddressFormat, beneficiary.PostalAddress.AddressLine1,
                        beneficiary.PostalAddress.Postcode);
                }
            }

            // The date of birth uses the short date format, or is empty when absent; the share is
            // the whole-number percentage put through the percentage format, so "33.3" is shown as
            // 33 in that format.
            return new ElementBeneficiaryViewModel(
                beneficiary.Name,
                beneficiary.RelationshipToPolicyHolder,
                beneficiary.DateOfBirth?.ToString(DateTimeValueConverterStrings.ShortDateFormatString) ?? string.Empty,
                address,
                $"{string.Format(PensionStrings.PercentageFormat, ParsePercentage(beneficiary.PercentageOfBeneficiary).ToString())}",
                ElementMargins.None()
            );
        }
    }
}
