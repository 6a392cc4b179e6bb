/*
 * Runs the introduction step of the pension snapshot, where the customer confirms which pension to
 * review. SetUp loads the customer, then the stored SnapshotSession and its eligible policies. A
 * policy already named in the session yields just that one; otherwise the snapshot behaviour
 * supplies the list for the session's workplace arrangement code. With several policies it shows a
 * selectable list whose changes rewrite the session's SecurePolicyNumber, and with one it names
 * that pension in the header. ContinueAction fetches the chosen policy's report under a progress
 * popup and, only on success, saves the session and starts the next step; a failure shows an
 * alert.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public class SnapshotIntroductionChildViewModel : BaseChildViewModel, ISnapshotIntroductionChildViewModel
    {
        private const string AnimationFileName = "SnapshotIntroductionAnimation.json";

        /// <summary>
        /// Each read creates a new animation view model that plays once.
        /// </summary>
        public ElementAnimationViewModel ElementAnimationViewModel => new ElementAnimationViewModel(AnimationFileName, repeatAnimation: false);

        private Tuple<string, string> _welcomeHeader;
        public Tuple<string, string> WelcomeHeader
        {
            get => _welcomeHeader;
            private set => SetPropertyIfChanged(ref _welcomeHeader, value);
        }

        private string _welcomeText;
        public string WelcomeText
        {
            get => _welcomeText;
            private set => SetPropertyIfChanged(ref _welcomeText, value);
        }

        private ElementStatableListViewModel _elementStatableListViewModel;
        public ElementStatableListViewModel ElementStatableListViewModel
        {
            get => _elementStatableListViewModel;
            private set => SetPropertyIfChanged(ref _elementStatableListViewModel, value);
        }

        /// <summary>
        /// Loaded in RetrieveSnapshotEligiblePolicies, edited in memory by selection changes, and
        /// saved only by ContinueAction.
        /// </summary>
        private SnapshotSession _snapshotSession;
        /// <summary>
        /// Kept so that a selection index from the list maps back to a policy; its order matches
        /// the order of the list items.
        /// </summary>
        private IList<SnapshotEligiblePolicy> _snapshotEligiblePolicies;
        private Customer _customer;
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly IPensionSnapshotBehavior _pensionSnapshotBehavior;
        private readonly IBasicRepository<SnapshotSession> _snapshotSessionRepository;
        private readonly ISimplePopupPresenter _simplePopupPresenter;

        /// <summary>
        /// Each read returns a new command wrapping ContinueAction.
        /// </summary>
        public IAsyncCommand ContinueCommand => new NonMvvmCrossAsyncCommand(ContinueAction);

        public SnapshotIntroductionChildViewModel(IBasicRepository<Customer> customerRepository, IPensionSnapshotBehavior pensionSnapshotBehavior, IBasicRepository<SnapshotSession> snapshotSessionRepository,
            ISimplePopupPresenter simplePopUpPresenter)
        {
            _customerRepository = customerRepository;
            _pensionSnapshotBehavior = pensionSnapshotBehavior;
            _snapshotSessionRepository = snapshotSessionRepository;
            _simplePopupPresenter = simplePopUpPresenter;
        }

        public async Task SetUp()
        {
            // The customer must be loaded before the policies are retrieved, because that step
            // looks up products on _customer.
            _customer = await _customerRepository.Get<Customer>();
            // Null-conditional access leaves firstName null when the profile or name is missing,
            // which later blanks the header.
            var firstName = _customer.Profile?.Name?.FirstName;

            _snapshotEligiblePolicies = await RetrieveSnapshotEligiblePolicies();

            if (_snapshotEligiblePolicies.Count > 1)
            {
                WelcomeText = SnapshotStrings.SummaryTextMultiplePensions;

                var selectableElements = new List<ElementListSelectableViewModel>();

                for (var i = 0; i < _snapshotEligiblePolicies.Count; i++)
                {
                    var (companyName, policyNumber) = GetProductInformation(_customer, _snapshotEligiblePolicies[i].SecurePolicyNumber);
                    // Item text is the organisation name followed by the policy number, or just
                    // the policy number when there is no organisation name.
                    var elementText = companyName.IsNotNullOrEmpty() ? companyName + " " + policyNumber : policyNumber;

                    // The first item starts selected, which matches the default SecurePolicyNumber
                    // set during retrieval; DataContext carries the same display text.
                    selectableElements.Add(new ElementListSelectableViewModel(elementText, showSelectedIndicator: true)
                    {
                        IsSelected = i == 0,
                        DataContext = elementText
                    });
                }

                ElementStatableListViewModel = new ElementStatableListViewModel(
                    title: null, elements: selectableElements, errorText: null,
                    answerSelectionChangedAction: AnswerSelectionChangedAction);

                // Without a first name both header parts are empty; in the multiple-pension case
                // the second item is always empty.
                WelcomeHeader = firstName.IsNotNullOrEmpty() ?
                    new Tuple<string, string>(string.Format(SnapshotStrings.WelcomeMessageFormatMultiplePensions, firstName), string.Empty) :
                    new Tuple<string, string>(string.Empty, string.Empty);
            }
            else
            {
                WelcomeText = SnapshotStrings.SummaryTextSinglePension;
                // Retrieval already required at least one policy, so here the list holds exactly
                // one.
                var (companyName, policyNumber) = GetProductInformation(_customer, _snapshotEligiblePolicies.First().SecurePolicyNumber);
                // The header names the pension by its organisation name when present, otherwise by
                // its policy number.
                var pensionIdentifier = companyName.IsNotNullOrEmpty() ? companyName : policyNumber;

                WelcomeHeader = firstName.IsNotNullOrEmpty() ?
                    new Tuple<string, string>(string.Format(SnapshotStrings.WelcomeMessageFormatSinglePension, firstName, pensionIdentifier), pensionIdentifier) :
                    new Tuple<string, string>(string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Returns the policies to offer and leaves the session's SecurePolicyNumber set to the
        /// first one, so Continue works even if the user never changes the selection.
        /// </summary>
        private async Task<IList<SnapshotEligiblePolicy>> RetrieveSnapshotEligiblePolicies()
        {
            _snapshotSession = await _snapshotSessionRepository.Get<SnapshotSession>();

            IList<SnapshotEligiblePolicy> policies;

            if (_snapshotSession.SecurePolicyNumber.IsNotNullOrEmpty())
            {
                // A policy already fixed in the session bypasses the eligibility lookup; the cast
                // requires the product found to be a PensionProduct.
                var specificPolicy = (PensionProduct)_customer.GetProductSecure(_snapshotSession.SecurePolicyNumber);
                policies = new List<SnapshotEligiblePolicy>
                {
                    new SnapshotEligiblePolicy
                    {
                        SecurePolicyNumber = specificPolicy.SecurePolicyNumber,
                        PolicyNumber = specificPolicy.PolicyNumber,
                        WorkplaceArrangementCode = specificPolicy.Workplace?.ArrangementCode
                    }
                };
            }
            else
            {
                policies = (await _pensionSnapshotBehavior.GetSnapshotEligiblePolicies(_snapshotSession.WorkplaceArrangementCode))
                    .PoliciesEligibleForSnapshot;
            }

            // At least one policy is required here, and the first one becomes the default
            // selection.
            _snapshotSession.SecurePolicyNumber = policies[0].SecurePolicyNumber;

            return policies;
        }

        /// <summary>
        /// tuple.Item1 is used as an index into _snapshotEligiblePolicies, which lines up because
        /// the items were built in that order; only the in-memory session changes.
        /// </summary>
        private Task AnswerSelectionChangedAction(Tuple<int, string> tuple)
        {
            _snapshotSession.SecurePolicyNumber = _snapshotEligiblePolicies[tuple.Item1].SecurePolicyNumber;
            return Task.CompletedTask;
        }

        private async Task ContinueAction()
        {
            await _simplePopupPresenter.ShowProgressAsync(CommonStrings.FirstLoadingMessage, null);
            // Uses the currently selected SecurePolicyNumber; the progress popup is dismissed
            // before the status is checked, so it closes for success and failure statuses alike.
            var snapshotResult = await _pensionSnapshotBehavior.GetSnapshotReport(_snapshotSession.SecurePolicyNumber, false);
            await _simplePopupPresenter.DismissProgressAsync();

            if (snapshotResult.ResultData.Status == PensionSnapshotStatus.Success)
            {
                // The session is saved before StartCommand; the other snapshot child view models
                // read SecurePolicyNumber from a session repository in their SetUp.
                await _snapshotSessionRepository.Update(_snapshotSession);
                _snapshotSession.StartCommand();
            }
            else
            {
                // On any status other than success, the session is not saved and the user sees a
                // message whose Ok button does nothing further.
                var alertViewModel = new AlertViewModel
                {
                    Message = CommonStrings.LoadingFailedMessage,
                    NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok,
                        new NonMvvmCrossAsyncCommand(() => Task.CompletedTask)),
                };
                _simplePopupPresenter.ShowAlert(alertViewModel);
            }
        }

        /// <summary>
        /// Looks up the product by its secure number and returns its organisation name, which is
        /// null when there is no workplace, together with its policy number.
        /// </summary>
        private static Tuple<string, string> GetProductInformation(Customer customer, string securePolicyNumber)
        {
            var productSecure = customer.GetProductSecure(securePolicyNumber);
            var companyName = productSecure.Workplace?.OrganisationName;
            var policyNumber = productSecure.PolicyNumber;

            return new Tuple<string, string>(companyName, policyNumber);
        }
    }
}
