/*
 * Registers each display data mapper and element mapper with the app container, binding every
 * interface to one implementation. No names are given, so each interface resolves to the class
 * listed beside it. Mappers with constructor dependencies rely on the container to supply those
 * dependencies when the mappers are resolved. For example, QuizResultElementsMapper needs a
 * checklist card command creator, and QuizSectionEndDisplayDataMapper needs a content repository
 * and a section end command creator.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Midlife.Core.ViewModels.DisplayData.Mappers.Injection.Module
{
    public class MapperModule : IModule
    {
        public void RegisterWithContainer(
            IAppContainer container,
            InjectionConfiguration injectionConfiguration = null)
        {
            // Every line binds a different interface, so reordering these registrations does not
            // change what gets resolved.
            container.RegisterType<IHomeErrorMessageDisplayDataMapper, HomeErrorMessageDisplayDataMapper>();
            container.RegisterType<IMotIntroDetailDisplayDataMapper, MotIntroDetailDisplayDataMapper>();
            container.RegisterType<IMotIntroDisplayDataMapper, MotIntroDisplayDataMapper>();
            container.RegisterType<IChecklistCardDisplayDataMapper, ChecklistCardDisplayDataMapper>();
            container.RegisterType<IChecklistDisplayDataMapper, ChecklistDisplayDataMapper>();
            container.RegisterType<IChecklistEndDisplayDataMapper, ChecklistEndDisplayDataMapper>();
            container.RegisterType<IChecklistOverviewDisplayDataMapper, ChecklistOverviewDisplayDataMapper>();
            container.RegisterType<IChecklistStepElementsMapper, ChecklistStepElementsMapper>();
            container.RegisterType<IAgeSelectionDisplayDataMapper, AgeSelectionDisplayDataMapper>();
            container.RegisterType<IQuizCardDisplayDataMapper, QuizCardDisplayDataMapper>();
            container.RegisterType<IQuizIntroDisplayDataMapper, QuizIntroDisplayDataMapper>();
            container.RegisterType<IQuizQuestionDisplayDataMapper, QuizQuestionDisplayDataMapper>();
            // Resolving this mapper requires an IChecklistCardCommandCreator to be resolvable from
            // the same container.
            container.RegisterType<IQuizResultElementsMapper, QuizResultElementsMapper>();
            container.RegisterType<IQuizResultCardDisplayDataMapper, QuizResultCardDisplayDataMapper>();
            container.RegisterType<IQuizSectionEndDisplayDataMapper, QuizSectionEndDisplayDataMapper>();
            container.RegisterType<IMoreElementsMapper, MoreElementsMapper>();
        }
    }
}
