/*
 * Wires the chat behavior into dependency injection: LazyRegisterInstance makes the container
 * register AsyncChatBehavior as the implementation handed out for IAsyncChatBehavior.
 */
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Behaviors.AsyncChat.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.LazyRegisterInstance<IAsyncChatBehavior, AsyncChatBehavior>();
        }

    }
}
