/*
 * Registers the three display data section factories under the single IDisplayDataSectionFactory
 * interface. Each registration is keyed by its class name, so a caller can resolve a particular
 * factory by that name.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Midlife.Core.ViewModels.DisplayData.Injection.Module
{
    public class DisplayDataModule : IModule
    {
        public void RegisterWithContainer(
            IAppContainer container,
            InjectionConfiguration injectionConfiguration = null)
        {
            // A lookup by name has to use exactly the nameof string given here.
            container.RegisterType<IDisplayDataSectionFactory, MotIntroDisplayDataSectionFactory>(nameof(MotIntroDisplayDataSectionFactory));
            container.RegisterType<IDisplayDataSectionFactory, QuizCardDisplayDataSectionFactory>(nameof(QuizCardDisplayDataSectionFactory));
            container.RegisterType<IDisplayDataSectionFactory, ChecklistDisplayDataSectionFactory>(nameof(ChecklistDisplayDataSectionFactory));
        }
    }
}
