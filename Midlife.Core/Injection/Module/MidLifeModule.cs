/*
 * Registers the home child view-model factory and the quiz question navigation data creator in the
 * container, each against its interface.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Midlife.Core.ViewModels;
using Midlife.Core.ViewModels.Quiz;

namespace Midlife.Core.Injection.Module
{
    public class MidLifeModule : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration? injectionConfiguration = null)
        {
            container.RegisterType<IHomeChildViewModelFactory, HomeChildViewModelFactory>();
            container.RegisterType<IQuizQuestionNavigationDataCreator,
                QuizQuestionNavigationDataCreator>();
        }
    }
}
