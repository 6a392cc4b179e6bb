/*
 * Exercises the Autofac-backed app container with the bus and timer modules: lifetimes, named
 * registrations, property injection, replacement and failure on unregistered types. Each test
 * builds its own container through CreateContainer. That container has a SessionConfiguration with
 * a 1000 ms timeout registered before both modules, so tests share no instances.
 */
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Injection.Container.Autofac;
using Bellalin.Mobile.Application.Support.Timer;
using Xunit;
using BusModule = Bellalin.Mobile.Application.Support.Bus.Injection.Module.Module;
using TimerModule = Bellalin.Mobile.Application.Support.Timer.Injection.Module.Module;

namespace Midlife.Tests.Foundation
{
    public class ContainerTests
    {
        public interface IGreeter
        {
        }

        public sealed class Greeter : IGreeter
        {
            /// <summary>
            /// The container fills an InjectInto property when it resolves a Greeter; the
            /// named-registration test checks that the value is the container's own publisher.
            /// </summary>
            [InjectInto]
            public IEventBusPublisher Publisher { get; set; }
        }

        private static AutofacAppContainer CreateContainer()
        {
            var container = new AutofacAppContainer();
            container.RegisterInstance(new SessionConfiguration { CustomerSessionTimeoutMilliseconds = 1000 });
            new BusModule().RegisterWithContainer(container);
            new TimerModule().RegisterWithContainer(container);
            return container;
        }

        [Fact]
        public void ModulesRegistrationsResolveWithTheirLifetimes()
        {
            var container = CreateContainer();

            // One bus behind both interfaces; a shared session timer; a new timer each time.
            Assert.Same(container.Resolve<IEventBus>(), container.Resolve<IEventBusPublisher>());
            // The same instance on two resolves means the session timer is shared, while NotSame
            // for ITimer means a new timer on each resolve.
            Assert.Same(container.Resolve<ISessionTimer>(), container.Resolve<ISessionTimer>());
            Assert.NotSame(container.Resolve<ITimer>(), container.Resolve<ITimer>());
        }

        [Fact]
        public void NamedRegistrationsAreFoundAndInjectIntoPropertiesAreFilled()
        {
            var container = CreateContainer();
            container.RegisterType<IGreeter, Greeter>("first");
            container.RegisterType<IGreeter, Greeter>("second");

            // Two names for one interface: CanResolve reports true and ResolveAll returns both, a
            // count of 2.
            Assert.True(container.CanResolve<IGreeter>());
            Assert.Equal(2, container.ResolveAll<IGreeter>().Count);
            // Resolving by the name "first" yields a Greeter whose Publisher is the same bus
            // publisher the container hands out elsewhere.
            var greeter = (Greeter)container.Resolve<IGreeter>("first");
            Assert.Same(container.Resolve<IEventBusPublisher>(), greeter.Publisher);
        }

        [Fact]
        public void ReplacedRegistrationWins()
        {
            var container = CreateContainer();
            var replacement = new SessionConfiguration { CustomerSessionTimeoutMilliseconds = 5 };

            // This replaces the 1000 ms instance registered in CreateContainer, so Resolve must
            // return the 5 ms replacement.
            container.ReplaceRegisteredInstance(replacement);

            Assert.Same(replacement, container.Resolve<SessionConfiguration>());
        }

        [Fact]
        public void ResolvingAnUnregisteredTypeThrowsInjectionException()
        {
            var container = CreateContainer();

            // Nothing in this container registers IGreeter; CanResolve answers false without
            // throwing, while Resolve throws InjectionException.
            Assert.False(container.CanResolve<IGreeter>());
            Assert.Throws<InjectionException>(() => container.Resolve<IGreeter>());
        }
    }
}
