/*
 * Registers ElementViewModelDeserializer with the app container as the implementation of
 * IElementViewModelDeserializer; the injection configuration argument is not used.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Presentation.Elements.Serialization.Injection.Module {
  public class Module : IModule {
    public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null) {
      container.RegisterType<IElementViewModelDeserializer, ElementViewModelDeserializer>();
    }
  }
}
