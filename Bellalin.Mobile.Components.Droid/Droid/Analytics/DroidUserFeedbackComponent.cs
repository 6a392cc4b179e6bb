/*
 * Asks the Qualtrics SDK whether a survey should appear for a screen, and shows it when targeting
 * passes. EvaluateUserForFeedback can store the view name as a property, then records a visit and
 * evaluates targeting. It passes a QualtricsCallback that carries the listener and the view name.
 * On a passing result the callback displays the survey, tells the listener and resets the timer.
 */
using Android.App;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Analytics;
using Com.Qualtrics.Digital;

namespace Bellalin.Mobile.Components.Droid.Analytics
{
    public class DroidUserFeedbackComponent : IUserFeedbackComponent
    {
        public void EvaluateUserForFeedback(ISurveyListener surveyListener, string viewName, string viewKeyName = null)
        {
            // The property is set only when a key is given, and before the visit is registered and
            // targeting runs.
            if (StringExtensions.IsNotNullOrEmpty(viewKeyName))
            {
                Qualtrics.Instance().Properties.SetString(viewKeyName, viewName);
            }

            var qualtrics = Qualtrics.Instance();
            Qualtrics.Instance().RegisterViewVisit(viewName);
            qualtrics.EvaluateTargetingLogic(new QualtricsCallback(surveyListener,viewName));
        }
        
        public void ResetTimer() => Qualtrics.Instance().ResetTimer();
    }

    public class QualtricsCallback : Java.Lang.Object, IQualtricsCallback
    {
        private readonly ISurveyListener _surveyListener;
        private readonly string _viewName;

        public QualtricsCallback(ISurveyListener surveyListener, string viewName)
        {
            _surveyListener = surveyListener;
            _viewName = viewName;
        }

        public void Run(TargetingResult targetingResult)
        {
            // A failing result does nothing, and the listener is not told.
            if (targetingResult.Passed())
            {
                Qualtrics.Instance().Display(Android.App.Application.Context);
                _surveyListener?.OnSurveyShown(_viewName);
                Qualtrics.Instance().ResetTimer();
            }
        }
    }
}
