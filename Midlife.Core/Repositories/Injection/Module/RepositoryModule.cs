/*
 * Registers a repository for each quiz and feedback type in the container. The current quiz step
 * uses an in-memory repository. Feedback status, quiz progress and result scores use serializing
 * repositories registered through LazyRegisterInstance. Quiz content uses a serializing repository
 * registered through RegisterType.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Repositories;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.Behaviors.Quiz;

namespace Midlife.Core.Repositories.Injection.Module
{
    public class RepositoryModule : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            // Models here resolves to Midlife.Core.Repositories.Models, the nearest enclosing
            // namespace that contains it, not Midlife.Core.Models.
            container.LazyRegisterInstance<IBasicRepository<Models.UserFeedbackStatus>,
                BasicSerializingRepository<Models.UserFeedbackStatus>>();

            container.LazyRegisterInstance<IBasicRepository<QuizProgress>,
                BasicSerializingRepository<QuizProgress>>();

            container.LazyRegisterInstance<IBasicRepository<QuizCurrentStep>,
                BasicInMemoryRepository<QuizCurrentStep>>();

            container.LazyRegisterInstance<IBasicRepository<QuizResultScore>,
                BasicSerializingRepository<QuizResultScore>>();

            container.RegisterType<IBasicRepository<MidlifeContent>,
                BasicSerializingRepository<MidlifeContent>>();
        }
    }
}
