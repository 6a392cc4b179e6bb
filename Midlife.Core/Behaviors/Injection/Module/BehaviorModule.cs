/*
 * Registers this assembly's behaviors with the dependency container: the content retrieval
 * background behavior, plus the quiz step, progress, result and user feedback behaviors, each
 * mapped from its interface.
 */
using Midlife.Core.Behaviors.Analytics;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.Behaviors.Quiz;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Behaviors.Background;

namespace Midlife.Core.Behaviors.Injection.Module
{
    public class BehaviorModule : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            // Registered under a name, which keeps it distinct from other IBackgroundBehavior
            // registrations in the container.
            container.RegisterType<IBackgroundBehavior, ContentRetrievalBackgroundBehavior>("ContentRetrievalBackgroundBehavior");

            container.RegisterType<IQuizStepBehavior, QuizStepBehavior>();
            container.RegisterType<IQuizProgressBehavior, QuizProgressBehavior>();
            container.RegisterType<IQuizResultBehavior, QuizResultBehavior>();
            container.RegisterType<IUserFeedbackBehavior, UserFeedbackBehavior>();
        }
    }
}
