/*
 * Checks when the user feedback behavior shows the survey after a first completed quiz. The
 * analytics module is registered over the view model host and the survey SDK is initialized with
 * the configured ids. The stored feedback status is then set to pending with one completed quiz,
 * and the behavior is run twice.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.Hosting;
using Bellalin.Mobile.Application.Support.Configuration.Secure.Models;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Repositories;
using Com.Qualtrics.Digital;
using Midlife.Core.Behaviors.Analytics;
using Midlife.Core.Repositories.Models;
using Midlife.Tests.App;
using Midlife.Tests.ViewModels;
using Xunit;
using AnalyticsModule = Bellalin.Mobile.Components.Analytics.Droid.Injection.Module.Module;

namespace Midlife.Tests.Droid
{
    [Collection(AppCollection.Name)]
    public class UserFeedbackTests
    {
        [Fact]
        public async Task AFirstCompletedQuizShowsTheSurveyOnTheNextHomeVisitOnly()
        {
            var host = ViewModelTestHost.Start();
            DroidTestHost.StartAndroid();
            new AnalyticsModule().RegisterWithContainer(host.Resolve<IAppContainer>());
            // as the splash screen does
            var config = host.Resolve<QualtricsConfiguration>();
            Qualtrics.Instance().Initialize(config.BrandId, config.ZoneId, config.InterceptId, Android.App.Application.Context);
            // Pending with a count of one is the state this test treats as a first completed quiz.
            await host.Resolve<IBasicRepository<UserFeedbackStatus>>().Update(
                new UserFeedbackStatus { IsUserFeedbackPending = true, QuizCompletedCount = 1 });
            var feedback = host.Resolve<IUserFeedbackBehavior>();
            // Counting what was shown beforehand lets the assertion skip anything an earlier test
            // in the shared host showed.
            var shownBefore = AndroidHost.Shown.Count;

            // Each pass resets and runs the feedback as a home visit does; a single survey across
            // both passes shows that the second visit shows nothing.
            for (var homeVisit = 0; homeVisit < 2; homeVisit++)
            {
                feedback.ResetFeedback();
                await feedback.PerformUserFeedback();
            }

            var survey = Assert.Single(AndroidHost.Shown.Skip(shownBefore), s => s.Kind == "survey");
            // The survey text carries the first-completion event.
            Assert.Contains("First complete = DashboardQuizFirstTimeCompleted", survey.Text);
        }
    }
}
