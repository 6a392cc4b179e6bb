/*
 * Registers each command creator interface with its implementation in the app container, so view
 * models and mappers can take creators by interface through constructor injection. The
 * injectionConfiguration argument is accepted but never read. Each registration calls RegisterType
 * with no lifetime argument, so the container's default decides whether instances are shared. A
 * new creator needs its own line here, or this module gives its interface no registration.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Midlife.Core.ViewModels.DisplayData.Commands;

namespace Midlife.Core.ViewModels.DisplayData.Commands.Injection.Module
{
    public class CommandModule : IModule
    {
        public void RegisterWithContainer(IAppContainer container,
            InjectionConfiguration injectionConfiguration = null)
        {
            // Each line maps one creator interface to one concrete class. For example, resolving
            // IMoreCommandCreator builds MoreCommandCreator with its analytics, app store, email,
            // device and navigator dependencies.
            container.RegisterType<IMotIntroCommandCreator, MotIntroCommandCreator>();
            container.RegisterType<IMotIntroDetailCommandCreator, MotIntroDetailCommandCreator>();
            container.RegisterType<IAgeSelectionCommandCreator, AgeSelectionCommandCreator>();
            container.RegisterType<IQuizCardCommandCreator, QuizCardCommandCreator>();
            container.RegisterType<IQuizResultCardCommandCreator, QuizResultCardCommandCreator>();
            container.RegisterType<IQuizIntroCommandCreator, QuizIntroCommandCreator>();
            container.RegisterType<IQuizSectionEndCommandCreator, QuizSectionEndCommandCreator>();
            container.RegisterType<IHomeErrorMessageCommandCreator, HomeErrorMessageCommandCreator>();
            container.RegisterType<IChecklistCardCommandCreator, ChecklistCardCommandCreator>();
            container.RegisterType<IChecklistCommandCreator, ChecklistCommandCreator>();
            container.RegisterType<IChecklistStepCommandCreator, ChecklistStepCommandCreator>();
            container.RegisterType<IChecklistEndCommandCreator, ChecklistEndCommandCreator>();
            container.RegisterType<IMoreCommandCreator, MoreCommandCreator>();
            container.RegisterType<IHtmlContentCommandCreator, HtmlContentCommandCreator>();
        }
    }
}
