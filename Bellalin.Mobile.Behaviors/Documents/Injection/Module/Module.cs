/*
 * Registers the on-demand documents behavior and the document retrieval error converter through
 * the container's lazy instance registration, so both can be injected, including the converter the
 * background retrieval uses.
 */
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Behaviors.Documents.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.LazyRegisterInstance<IDocumentsBehavior, DocumentsBehavior>();
            container.LazyRegisterInstance<IDocumentRetrievalErrorConverter, DocumentRetrievalErrorConverter>();
        }
    }
}
