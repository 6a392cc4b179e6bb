namespace Bellalin.Mobile.Components.Analytics
{
    public interface IUserFeedbackComponent
    {
        /// <summary>
        /// Checks if the user is eligble for receiving a prompt
        /// to fill in the survey. The survey itself is implemented as
        /// an embedded Javasctipt code that because of SP API issues
        /// must be addded to some html tag. It might be done either manually
        /// or simply by triggering the piece of javascript code directly.
        /// </summary>
        /// <param name="surveyListener">Listener to fire when survey is shown to the user</param>
        /// <param name="viewName">For logging purposes. Gets passed to the analytics component as the view_name.</param>
        /// <param name="viewKeyName">Used for A/B testing evaluation. Gets passed as "view_key_name".</param>
        void EvaluateUserForFeedback(ISurveyListener surveyListener, string viewName, string viewKeyName = null);

        /// <summary>
        /// Resets both timers, app usage timer which evaluates when
        /// the user should get the prompt to review the application
        /// as well as the page timer which is used to sample the time
        /// the user consumes a view.
        /// </summary>
        void ResetTimer();
    }
}
