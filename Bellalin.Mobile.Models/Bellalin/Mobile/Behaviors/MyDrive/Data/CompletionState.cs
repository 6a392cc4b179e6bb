namespace Bellalin.Mobile.Behaviors.MyDrive.Data
{
    /// <summary>
    /// Represents the state of a saving goal and how to present its completed state
    /// </summary>
    public enum CompletionState
    {
        /// <summary>
        /// When the saving goal has been marked as completed by the backend
        /// but the time limit for the goal has expired without the customer reaching their expected values
        /// </summary>
        CannotCompleteTime,

        /// <summary>
        /// When the saving goal has been marked as completed by the backend
        /// but the mileage limit for the goal has been reached without the customer reaching their expected values
        /// </summary>
        CannotCompleteMiles,

        /// <summary>
        /// When the saving goal has been marked as completed by the backend
        /// and the customer has reached their expected mileage, expected braking score, expected accelleration score
        /// and expected cornering score
        /// </summary>
        CompletedTargets,

        /// <summary>
        /// The default value of the enumeration
        /// </summary>
        None,
        Complete,
        Incomplete,
        TooEarly,
        TooLate
    }
}
