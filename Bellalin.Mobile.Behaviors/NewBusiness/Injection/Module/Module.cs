namespace Bellalin.Mobile.Behaviors.NewBusiness.Injection.Module
{
    using Application.Support.Injection.Configuration;
    using Application.Support.Injection.Container;
    using Application.Support.Injection.Module;

    /// <summary>
    /// Registers the offers behavior for this feature area; nothing else is registered here.
    /// </summary>
    public class Module : IModule
    {
        /// <summary>
        /// Registers types with the container.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="injectionConfiguration">The injection configuration.</param>
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            // Lazy registration delays building the instance until it is first resolved.
            container.LazyRegisterInstance<INewBusinessOffersBehavior, NewBusinessOffersBehavior>();
        }
    }
}
