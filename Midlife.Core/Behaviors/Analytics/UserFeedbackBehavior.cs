/*
 * Decides which post-quiz feedback survey to request while feedback is pending, and reports
 * analytics when a survey is shown. PerformUserFeedback reads the stored feedback status and quiz
 * progress, picks one of three view names, looks up its key name and passes both to the feedback
 * component with itself as listener, then clears the pending flag. The component can then call
 * back through OnSurveyShown, which maps the view name to an analytics page tag.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Midlife.Core.Behaviors.Quiz;
using Midlife.Core.Repositories.Models;
using Midlife.Core.StringResources.Analytics;
using Bellalin.Mobile.Application.Support.Analytics;
using System;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Analytics;
using Bellalin.Mobile.Repositories;

namespace Midlife.Core.Behaviors.Analytics
{
    public class UserFeedbackBehavior : IUserFeedbackBehavior, ISurveyListener
    {
        private const string ViewNameQuizFirstTimeCompleted = "DashboardQuizFirstTimeCompleted";
        private const string ViewNameQuizFirstTimeQuit = "DashboardQuizFirstTimeQuit";
        private const string ViewNameQuizRetakeCompleted = "DashboardQuizRetakeCompleted";

        private const string ViewKeyNameQuizFirstTimeCompleted = "First complete";
        private const string ViewKeyNameQuizFirstTimeQuit = "First quit";
        private const string ViewKeyNameQuizRetakeCompleted = "Retake complete";

        /// <summary>
        /// Keys are the three view names; any other view name gets no analytics report in
        /// OnSurveyShown.
        /// </summary>
        private static readonly IDictionary<string, string> ViewNameForSurveyShownTagLookup = new Dictionary<string, string> { 
            { ViewNameQuizFirstTimeCompleted, HomeTags.SurveyShownQuizFirstTimeCompletedPageTag },
            { ViewNameQuizFirstTimeQuit, HomeTags.SurveyShownQuizFirstTimeQuitPageTag },
            { ViewNameQuizRetakeCompleted, HomeTags.SurveyShownQuizRetakeCompletedPageTag }
        };

        /// <summary>
        /// Covers the same three view names, so the TryGetValue calls in PerformUserFeedback always
        /// find a key name.
        /// </summary>
        private static readonly IDictionary<string, string> ViewNameForViewKeyNameLookup = new Dictionary<string, string> {
            { ViewNameQuizFirstTimeCompleted, ViewKeyNameQuizFirstTimeCompleted },
            { ViewNameQuizFirstTimeQuit, ViewKeyNameQuizFirstTimeQuit },
            { ViewNameQuizRetakeCompleted, ViewKeyNameQuizRetakeCompleted }
        };

        private readonly IBasicRepository<UserFeedbackStatus> _userFeedbackStatusRepository;
        private readonly IBasicRepository<QuizProgress> _quizProgressRepository;
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly IUserFeedbackComponent _userFeedbackComponent;

        public UserFeedbackBehavior(
            IBasicRepository<UserFeedbackStatus> userFeedbackStatusRepository,
            IBasicRepository<QuizProgress> quizProgressRepository,
            IAnalyticsTracker analyticsTracker,
            IUserFeedbackComponent userFeedbackComponent)
        {
            _userFeedbackStatusRepository = userFeedbackStatusRepository;
            _quizProgressRepository = quizProgressRepository;
            _analyticsTracker = analyticsTracker;
            _userFeedbackComponent = userFeedbackComponent;
        }

        public async Task PerformUserFeedback()
        {
            var userFeedbackStatus = await _userFeedbackStatusRepository.Get<UserFeedbackStatus>();
            var quizProgress = await _quizProgressRepository.Get<QuizProgress>();
            if (userFeedbackStatus.IsUserFeedbackPending)
            {
                // An in-progress quiz selects the quit view whatever the completion count is.
                if (quizProgress.Stage == QuizStage.InProgress)
                {
                    ViewNameForViewKeyNameLookup.TryGetValue(ViewNameQuizFirstTimeQuit, out var viewKeyName);
                    _userFeedbackComponent.EvaluateUserForFeedback(this, ViewNameQuizFirstTimeQuit, viewKeyName);
                }
                else
                {
                    // Exactly one completion selects the first-time view, and any other count,
                    // such as 0 or 3, selects the retake view. For example, a count of 1 gives
                    // DashboardQuizFirstTimeCompleted with the key name First complete.
                    var viewNameForFeedbackPending = userFeedbackStatus.QuizCompletedCount == 1 ? ViewNameQuizFirstTimeCompleted : ViewNameQuizRetakeCompleted;
                    ViewNameForViewKeyNameLookup.TryGetValue(viewNameForFeedbackPending, out var viewKeyName);
                    _userFeedbackComponent.EvaluateUserForFeedback(this, viewNameForFeedbackPending, viewKeyName);
                }

                // Cleared once an evaluation has been requested, whatever the component decides,
                // so later calls do nothing until the flag is set again.
                userFeedbackStatus.IsUserFeedbackPending = false;
                await _userFeedbackStatusRepository.Update(userFeedbackStatus);
            }
        }

        /// <summary>
        /// Delegates to the component's timer reset and changes no stored state here.
        /// </summary>
        public void ResetFeedback() => _userFeedbackComponent.ResetTimer();

        public void OnSurveyShown(string viewName)
        {
            // Null, empty and unrecognised view names are ignored.
            if (viewName.IsNotNullOrEmpty() && ViewNameForSurveyShownTagLookup.TryGetValue(viewName, out var pageTag))
            {
                _analyticsTracker.ReportAppState(pageTag, null);
            }
        }
    }
}
