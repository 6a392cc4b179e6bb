namespace Bellalin.Mobile.ViewModels.Pensions
{
    /// <summary>
    /// Keeps the state of a retirement age change apart from the view.
    /// </summary>
    public interface IYourRetirementAgeMakeAChangeStateManager
    {
        /// <summary>
        /// Gets the current state.
        /// </summary>
        YourRetirementAgeMakeAChangeState State { get; }

        /// <summary>
        /// Must be called first, since it supplies the information that later updates work on.
        /// </summary>
        void SetUp(RetirementAgeChangeInformation information);

        /// <summary>
        /// Update the retirement age
        /// </summary>
        /// <param name="updatedRetirementAge">The new retirement age</param>
        void UpdateRetirementAge(int updatedRetirementAge);

        /// <summary>
        /// Update the user's confirmation of reading important information
        /// </summary>
        /// <param name="confirmed"><c>true</c> if the user has confirmed reading the important information; otherwise <c>false</c></param>
        void UpdateInformationReadConfirmation(bool confirmed);

        /// <summary>
        /// Records that the changed-information notice was dismissed.
        /// </summary>
        void SetImportantInformationChangedIsDismissed();

        /// <summary>
        /// Checks the current state, including the confirmation, before submitting.
        /// </summary>
        bool Validate();
    }
}
