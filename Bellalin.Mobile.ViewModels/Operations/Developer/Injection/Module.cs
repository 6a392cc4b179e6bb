/*
 * Registers developer-only element operations with the container. All seven registrations map the
 * same interface, IElementViewModelOperation of ElementViewModelOperationModel, each to a
 * different implementation. Because they share one interface, every registration is keyed by its
 * class name, and a caller must resolve by that name to get a specific operation.
 */
namespace Bellalin.Mobile.ViewModels.Operations.Developer.Injection
{
    using Bellalin.Mobile.Application.Support.Developer;
    using Bellalin.Mobile.Application.Support.Injection.Configuration;
    using Bellalin.Mobile.Application.Support.Injection.Container;
    using Bellalin.Mobile.Application.Support.Injection.Module;
    using Bellalin.Mobile.ViewModels.Operations.Elements;

    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            // The registrations are made only inside the callback passed to
            // DeveloperMode.IfActive, so the operations exist in the container only when that
            // helper runs the callback.
            DeveloperMode.IfActive(() =>
            {
                // The nameof key keeps each registration name equal to its class name, even if the
                // class is renamed.
                container.RegisterType<IElementViewModelOperation<ElementViewModelOperationModel>, EnvironmentConfigurationChangeOperation>
                (
                    nameof(EnvironmentConfigurationChangeOperation)
                );

                container.RegisterType<IElementViewModelOperation<ElementViewModelOperationModel>, MyDriveOperation>
                (
                    nameof(MyDriveOperation)
                );

                container.RegisterType<IElementViewModelOperation<ElementViewModelOperationModel>, MyDriveConfigurationOperation>
                (
                    nameof(MyDriveConfigurationOperation)
                );

                container.RegisterType<IElementViewModelOperation<ElementViewModelOperationModel>, StandaloneApiSelectionOperation>
                (
                    nameof(StandaloneApiSelectionOperation)
                );

                container.RegisterType<IElementViewModelOperation<ElementViewModelOperationModel>, StandaloneResponseSelectionOperation>
                (
                    nameof(StandaloneResponseSelectionOperation)
                );

                container.RegisterType<IElementViewModelOperation<ElementViewModelOperationModel>, StandaloneMixSelectionOperation>
                (
                    nameof(StandaloneMixSelectionOperation)
                );

                container.RegisterType<IElementViewModelOperation<ElementViewModelOperationModel>, PushSimulationOperation>
                (
                    nameof(PushSimulationOperation)
                );
            });
        }
    }
}
