/*
 * Holds the rules for changing a pension retirement age and turns the inputs into a
 * YourRetirementAgeMakeAChangeState flag set. SetUp copies the account, caveats and ages and
 * installs a bare state; every other public call throws until then. UpdateRetirementAge,
 * UpdateInformationReadConfirmation and Validate each rebuild State from scratch. The age is
 * checked first, and only an error-free age leads on to the information panels, the
 * read-confirmation check and the decision whether to flag that the shown information changed.
 * That decision compares against the last error-free state saved before an age update.
 */
using System;
using System.Linq.Expressions;
using Bellalin.Mobile.Models.Pension.Retirement;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class YourRetirementAgeMakeAChangeStateManager : IYourRetirementAgeMakeAChangeStateManager
    {
        private RetirementAgeAccountType _accountType;
        private ChangeRetirementDateCaveats _caveats;
        private FundGroup _fundGroup;
        private DateTime _dateOfBirth;
        private DateTime _currentDate;
        private int _currentRetirementAge;
        /// <summary>
        /// Starts equal to the current age, so a rebuild before any change reports
        /// ErrorRetirementAgeNotChanged.
        /// </summary>
        private int _selectedRetirementAge;
        private bool _hasTwoRetirementAges;
        /// <summary>
        /// Turned on only by Validate, and turned off again by a rebuild that finds an age error.
        /// </summary>
        private bool _informationReadConfirmationRequired;
        private bool _informationReadConfirmed;
        /// <summary>
        /// Set by the caller, and cleared whenever the changed-information banner is raised again.
        /// </summary>
        private bool _importantInformationChangedDismissed;
        /// <summary>
        /// The last error-free state, saved by UpdateRetirementAge once information has been shown;
        /// it is compared against to detect a change in panels.
        /// </summary>
        private YourRetirementAgeMakeAChangeState _previousInformationState;
        /// <summary>
        /// Becomes true after the first error-free rebuild.
        /// </summary>
        private bool _shownImportantInformation;

        public YourRetirementAgeMakeAChangeState State { get; private set; }

        public void SetUp(RetirementAgeChangeInformation information)
        {
            _accountType = information.AccountType;
            _caveats = information.Caveats;
            _dateOfBirth = information.DateOfBirth;
            _currentDate = information.CurrentDate;
            _currentRetirementAge = information.CurrentRetirementAge;
            _selectedRetirementAge = information.CurrentRetirementAge;
            _hasTwoRetirementAges = information.HasTwoRetirementAges;

            // Without caveats, the fund group falls back to its default value.
            _fundGroup = information.Caveats?.FundGroupWithProfits ?? default(FundGroup);
            _informationReadConfirmationRequired = false;
            _informationReadConfirmed = false;
            _importantInformationChangedDismissed = false;

            // Installs a bare state rather than rebuilding, so no age error shows before the user
            // changes anything.
            ResetState();
        }

        public void UpdateRetirementAge(int updatedRetirementAge)
        {
            ThrowIfNotSetUp();

            // The birthday at the chosen age. One already in the past is rejected outright, while
            // one within the next six months is left to ValidateRetirementAge as
            // ErrorRetirementAgeTooSoon.
            var age = _dateOfBirth.AddYears(updatedRetirementAge);
            if (age < _currentDate)
            {
                throw new InvalidOperationException("You cannot retire before the current date.");
            }

            _selectedRetirementAge = updatedRetirementAge;

            // State is captured before RebuildState replaces it, so the comparison sees the panels
            // shown for the previous age.
            if (!State.HasErrors && _shownImportantInformation)
            {
                _previousInformationState = State;
            }

            RebuildState();
        }

        public void UpdateInformationReadConfirmation(bool confirmed)
        {
            ThrowIfNotSetUp();

            _informationReadConfirmed = confirmed;
            // Rebuilding lets a confirmation given after Validate clear
            // ErrorInformationReadConfirmationNotGiven at once.
            RebuildState();
        }

        public void SetImportantInformationChangedIsDismissed()
        {
            ThrowIfNotSetUp();
            // No rebuild happens here: the flag only affects the next
            // ShouldShowImportantInformationChanged decision.
            _importantInformationChangedDismissed = true;
        }

        public bool Validate()
        {
            ThrowIfNotSetUp();

            // From here on, every error-free rebuild needs the confirmation; an age error in a
            // later rebuild drops this requirement again.
            _informationReadConfirmationRequired = true;
            RebuildState();

            return !State.HasErrors;
        }

        private bool ShouldShowImportantInformationChanged(YourRetirementAgeMakeAChangeState prevState, YourRetirementAgeMakeAChangeState currentState)
        {
            // True when any information panel differs between the two states.
            var firstTime = prevState.PresentAnnuityInformation != currentState.PresentAnnuityInformation
                            || prevState.PresentPaymentsWillContinueInformation != currentState.PresentPaymentsWillContinueInformation
                            || prevState.PresentPremiumWaiverWontApplyInformation != currentState.PresentPremiumWaiverWontApplyInformation
                            || prevState.PresentLifestageInformation != currentState.PresentLifestageInformation
                            || prevState.PresentLifetimeInformation != currentState.PresentLifetimeInformation
                            || prevState.PresentPremiumWaiverWontApplyInformation != currentState.PresentPremiumWaiverWontApplyInformation
                            || prevState.PresentMvrAppliesInformation != currentState.PresentMvrAppliesInformation
                            || prevState.PresentMvrFreeInformation != currentState.PresentMvrFreeInformation;

            // This is only called from error-free rebuilds, where the annuity flag is always set,
            // so it is false there.
            var nothingToShow = !currentState.PresentAnnuityInformation
                                && !currentState.PresentPaymentsWillContinueInformation
                                && !currentState.PresentPremiumWaiverWontApplyInformation
                                && !currentState.PresentLifestageInformation
                                && !currentState.PresentLifetimeInformation
                                && !currentState.PresentMvrAppliesInformation
                                && !currentState.PresentMvrFreeInformation;

            var showImportantInformationChanged = firstTime && !nothingToShow;

            // With the same panels as before, the banner stays up if it was shown last time and
            // has not been dismissed.
            if (!nothingToShow && !firstTime)
            {
                if (prevState.PresentImportantInformationChanged && !_importantInformationChangedDismissed)
                {
                    showImportantInformationChanged = true;
                }
            }

            return showImportantInformationChanged;
        }

        private void ResetState()
        {
            State = new YourRetirementAgeMakeAChangeState
                    {
                        PresentTwoRetirementAgesInformation = _hasTwoRetirementAges,
                    };
        }

        private void RebuildState()
        {
            // Starts from a fresh state each time, so flags from the previous age never linger.
            ResetState();

            ValidateRetirementAge();

            // Information panels and the confirmation check are skipped when the age is invalid.
            if (!State.HasErrors)
            {
                ShowAnnuityInformation();
                CheckIndividualPersonalPension();
                CheckPremiumWaiver();
                CheckLifestage();
                CheckLifetime();
                CheckMvrApplies();
                CheckMvrFree();

                // HasErrors is set after the panels are flagged, so the panels stay visible
                // alongside this error; such a state is not saved as previous on the next age
                // update.
                if (_informationReadConfirmationRequired && !_informationReadConfirmed)
                {
                    State.ErrorInformationReadConfirmationNotGiven = true;
                    State.HasErrors = true;
                }

                if (_previousInformationState != null)
                {
                    var show = ShouldShowImportantInformationChanged(_previousInformationState, State);
                    State.PresentImportantInformationChanged = show;
                    if (show)
                    {
                        // A newly raised banner must be dismissed again.
                        _importantInformationChangedDismissed = false;
                    }
                }

                _shownImportantInformation = true;
            }
            else
            {
                // Dropping the requirement means a later error-free age change doesn't show the
                // confirmation error until Validate runs again.
                _informationReadConfirmationRequired = false;
            }
        }

        private void ThrowIfNotSetUp()
        {
            if (State == null)

            {
                throw new InvalidOperationException("YourRetirementAgeMakeAChangeStateManager must be set up before use.");
            }
        }

        private void ValidateRetirementAge()
        {
            // An unchanged age takes precedence, so at most one age error is set.
            if (_currentRetirementAge == _selectedRetirementAge)
            {
                State.ErrorRetirementAgeNotChanged = true;
                State.HasErrors = true;
            }
            else if (RetirementWithinSixMonths())
            {
                State.ErrorRetirementAgeTooSoon = true;
                State.HasErrors = true;
            }
        }

        private void SetInformationFlag(Expression<Func<YourRetirementAgeMakeAChangeState, bool>> flag)
        {
            // The lambda must be a direct property access on the state; anything else fails these
            // casts.
            var memberExpression = (MemberExpression)flag.Body;
            var propertyInfo = (System.Reflection.PropertyInfo)memberExpression.Member;

            propertyInfo.SetValue(State, true);
            // Any information panel also asks for the read confirmation.
            State.PresentInformationReadConfirmation = true;
        }

        private void ShowAnnuityInformation()
            => SetInformationFlag(s => s.PresentAnnuityInformation);

        private void CheckIndividualPersonalPension()
        {
            // Applies only to a later retirement age.
            if (_caveats.HasIndividualPersonalPension && _selectedRetirementAge > _currentRetirementAge)
            {
                SetInformationFlag(s => s.PresentPaymentsWillContinueInformation);
            }
        }

        private void CheckPremiumWaiver()
        {
            if (_caveats.HasPremiumWaiver && _selectedRetirementAge > _currentRetirementAge)
            {
                SetInformationFlag(s => s.PresentPremiumWaiverWontApplyInformation);
            }
        }

        private void CheckLifestage()
        {
            if (_accountType == RetirementAgeAccountType.WorkplacePension && _caveats.Approach == RetirementAgeApproach.Lifestage)
            {
                SetInformationFlag(s => s.PresentLifestageInformation);
            }
        }

        private void CheckLifetime()
        {
            if (_accountType == RetirementAgeAccountType.PersonalPension && _caveats.Approach == RetirementAgeApproach.Lifestyle)
            {
                SetInformationFlag(s => s.PresentLifetimeInformation);
            }
        }

        private void CheckMvrApplies()
        {
            // && binds tighter than ||. This matches a workplace pension with the With fund group
            // moving earlier, or a personal pension with the Without fund group at any age.
            if (_accountType == RetirementAgeAccountType.WorkplacePension && _fundGroup == FundGroup.With && _selectedRetirementAge < _currentRetirementAge
                || _accountType == RetirementAgeAccountType.PersonalPension && _fundGroup == FundGroup.Without)
            {
                SetInformationFlag(s => s.PresentMvrAppliesInformation);
            }
        }

        private void CheckMvrFree()
        {
            // Needs a move of at least five years later: from 60, a new age of 65 qualifies and 64
            // doesn't.
            if (_accountType == RetirementAgeAccountType.WorkplacePension && _fundGroup == FundGroup.With && _selectedRetirementAge >= _currentRetirementAge + 5)
            {
                SetInformationFlag(s => s.PresentMvrFreeInformation);
            }
        }

        private bool RetirementWithinSixMonths()
        {
            var age = _dateOfBirth.AddYears(_selectedRetirementAge);
            // True from six months before the birthday at the selected age onwards; a birthday
            // four months away counts as too soon, and one seven months away does not.
            return _currentDate >= age.AddMonths(-6);
        }
    }
}
