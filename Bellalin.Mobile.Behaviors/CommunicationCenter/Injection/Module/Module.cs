/*
 * Registers the communication center retrieval and feedback behaviors by type, so the container
 * builds each one with its repository and query factory dependencies.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Behaviors.CommunicationCenter.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<ICommunicationCenterRetrievalBehavior, CommunicationCenterRetrievalBehavior>();
            container.RegisterType<ICommunicationCenterFeedbackBehavior, CommunicationCenterFeedbackBehavior>();
        }
    }
}
