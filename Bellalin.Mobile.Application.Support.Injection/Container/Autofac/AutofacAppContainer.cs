/*
 * Keeps a list of registrations and builds an Autofac container from it only when one is needed.
 * Each Register, Replace or Remove call edits the list under a lock and drops the built container,
 * and the next CanResolve, Resolve or ConstructInstance rebuilds it by running every
 * registration's Apply action in list order. Expose gives each registration a private name in
 * addition to its public name or default service. Shared registrations resolve through GetShared,
 * whose dictionary is keyed by registration Id and so lives outside any built container.
 * Registering after resolving is allowed and only costs another rebuild.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autofac;
using Autofac.Core;
using Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.Application.Support.Injection.Container.Autofac
{
    /// <summary>
    /// IAppContainer over Autofac. Autofac containers are fixed once built, so this keeps every
    /// registration and builds a new Autofac container on the first resolve after a change.
    /// Shared instances are kept here, so they survive a rebuild. RegisterType gives a new
    /// instance per resolve; RegisterInstance and LazyRegisterInstance give one shared instance.
    /// Properties marked with InjectIntoAttribute are filled after construction. Instances are
    /// never disposed by the container: whoever uses an instance disposes it.
    /// </summary>
    public class AutofacAppContainer : IAppContainer
    {
        /// <summary>
        /// Guards _registrations, _container and _nextId; _sharedInstances is locked on itself.
        /// </summary>
        private readonly object _lockObject = new object();
        private readonly List<Registration> _registrations = new List<Registration>();
        /// <summary>
        /// Keyed by Registration.Id. Entries are only ever added, so each shared registration's
        /// instance is created at most once while this container lives.
        /// </summary>
        private readonly Dictionary<int, object> _sharedInstances = new Dictionary<int, object>();
        /// <summary>
        /// Null means the list has changed since the last build, and GetContainer must rebuild.
        /// </summary>
        private IContainer _container;
        /// <summary>
        /// Ids only grow and are not reused after a removal, so private names and shared-instance
        /// keys of old and new registrations never collide.
        /// </summary>
        private int _nextId;

        public void RegisterType<TAbstraction, TImplementation>(string name = null)
            where TAbstraction : class
            where TImplementation : class, TAbstraction =>
            RegisterType(typeof(TAbstraction), typeof(TImplementation), name, false);

        public void RegisterType(Type abstraction, Type implementation) =>
            RegisterType(abstraction, implementation, null, false);

        public void ReplaceRegisteredType<TAbstraction, TImplementation>(string name = null)
            where TAbstraction : class
            where TImplementation : class, TAbstraction =>
            RegisterType(typeof(TAbstraction), typeof(TImplementation), name, true);

        public void ReplaceRegisteredType(Type abstraction, Type implementation) =>
            RegisterType(abstraction, implementation, null, true);

        public void RegisterInstance<TAbstraction>(TAbstraction implementation, string name = null) where TAbstraction : class =>
            RegisterObject(typeof(TAbstraction), implementation, name, false);

        public void RegisterInstance(Type abstraction, object implementation) =>
            RegisterObject(abstraction, implementation, null, false);

        public void ReplaceRegisteredInstance<TAbstraction>(TAbstraction implementation, string name = null) where TAbstraction : class =>
            RegisterObject(typeof(TAbstraction), implementation, name, true);

        public void ReplaceRegisteredInstance(Type abstraction, object implementation) =>
            RegisterObject(abstraction, implementation, null, true);

        /// <summary>
        /// Goes through RegisterShared exactly like LazyRegisterInstance, so the instance is
        /// created on the first resolve, not at this call.
        /// </summary>
        public void RegisterInstance<TAbstraction, TImplementation>()
            where TAbstraction : class
            where TImplementation : class, TAbstraction =>
            RegisterShared(typeof(TImplementation), typeof(TAbstraction));

        public void LazyRegisterInstance<TAbstraction, TImplementation>()
            where TAbstraction : class
            where TImplementation : class, TAbstraction =>
            RegisterShared(typeof(TImplementation), typeof(TAbstraction));

        public void LazyRegisterInstance<TAbstraction1, TAbstraction2, TImplementation>()
            where TAbstraction1 : class
            where TAbstraction2 : class
            where TImplementation : class, TAbstraction1, TAbstraction2 =>
            RegisterShared(typeof(TImplementation), typeof(TAbstraction1), typeof(TAbstraction2));

        public void RemoveRegisteredType<TAbstraction>(string name)
        {
            lock (_lockObject)
            {
                // A null name matches only unnamed registrations. A shared registration serving
                // several abstractions is removed whole, so it stops serving its other
                // abstractions too.
                if (_registrations.RemoveAll(r => r.Services.Contains(typeof(TAbstraction)) && r.Name == name) > 0)
                {
                    _container = null;
                }
            }
        }

        /// <summary>
        /// Builds the type with its constructor dependencies from the container, whether or not
        /// the type itself is registered.
        /// </summary>
        public TAbstraction ConstructInstance<TAbstraction>() where TAbstraction : class =>
            (TAbstraction)ConstructInstance(typeof(TAbstraction));

        public object ConstructInstance(Type type)
        {
            Throw.IfNull(type, nameof(type));

            // An abstract type or interface can't be built directly, so it is resolved as
            // registered; a failure there already comes as an InjectionException.
            if (type.IsAbstract || type.IsInterface)
            {
                return Resolve(type);
            }

            try
            {
                var container = GetContainer();
                // The type is added only to a child scope, so the built container is neither
                // changed nor rebuilt. ExternallyOwned stops the scope's disposal at the end of
                // the using from disposing the returned instance.
                using (var scope = container.BeginLifetimeScope(builder => builder.RegisterType(type).AsSelf().ExternallyOwned()))
                {
                    var instance = scope.Resolve(type);
                    // The scope's registration has no OnActivated hook, so InjectInto properties
                    // are filled here by hand; dependencies coming from RegisterType registrations
                    // were filled on their own activation.
                    InjectProperties(instance);
                    return instance;
                }
            }
            catch (DependencyResolutionException e)
            {
                throw new InjectionException($"Unable to construct {type}.", e);
            }
        }

        public bool CanResolve<TAbstraction>(string name = null) where TAbstraction : class =>
            CanResolve(typeof(TAbstraction), name);

        public bool CanResolve(Type type, string name = null)
        {
            var container = GetContainer();
            // Without a name, a type counts as resolvable if it is a default service or if any
            // registration serves it under a name, matching the fallback in Resolve. With a name,
            // private registration names count as well. Each call may rebuild the container.
            return name == null
                ? container.IsRegistered(type) || LastRegistrationOf(type) != null
                : container.IsRegisteredWithName(name, type);
        }

        public TAbstraction Resolve<TAbstraction>(string name = null) where TAbstraction : class =>
            (TAbstraction)Resolve(typeof(TAbstraction), name);

        public object Resolve(Type type, string name = null)
        {
            Throw.IfNull(type, nameof(type));

            var container = GetContainer();
            try
            {
                // Example: RegisterType<IFoo, A>("a") then RegisterType<IFoo, B>("b") leave IFoo
                // with no default service, so Resolve<IFoo>() takes the later registration and
                // resolves it by the name "b", giving a B.
                if (name == null && !container.IsRegistered(type))
                {
                    // A type registered only under names resolves to its latest registration.
                    var registration = LastRegistrationOf(type);
                    name = registration != null ? registration.Name ?? KeyFor(registration) : null;
                }

                // A type that nobody registered leaves name null and fails here; Autofac's
                // not-registered error is a DependencyResolutionException, so the caller gets an
                // InjectionException.
                return name == null ? container.Resolve(type) : container.ResolveNamed(name, type);
            }
            catch (DependencyResolutionException e)
            {
                throw new InjectionException($"Unable to resolve {type}{(name != null ? " named " + name : string.Empty)}.", e);
            }
        }

        /// <summary>
        /// Every registration of the type, named or not, in registration order.
        /// </summary>
        public IList<TAbstraction> ResolveAll<TAbstraction>() where TAbstraction : class
        {
            List<Registration> registrations;
            lock (_lockObject)
            {
                // The matching registrations are copied under the lock and resolved outside it, so
                // activating each instance, which can resolve further types, runs without holding
                // the lock.
                registrations = _registrations.Where(r => r.Services.Contains(typeof(TAbstraction))).ToList();
            }

            // Resolving by each private name gives one instance per registration: a new one for
            // RegisterType, the same one every time for a shared registration. With no
            // registrations the list is empty.
            return registrations.Select(r => Resolve<TAbstraction>(KeyFor(r))).ToList();
        }

        /// <summary>
        /// Every type that a registration serves, named or not.
        /// </summary>
        public IList<Type> RegisteredTypes
        {
            get
            {
                lock (_lockObject)
                {
                    return _registrations.SelectMany(r => r.Services).Distinct().ToList();
                }
            }
        }

        /// <summary>
        /// Serves the abstraction with what the factory gives on each resolve.
        /// </summary>
        public void RegisterFactory<TAbstraction>(Func<TAbstraction> factory) where TAbstraction : class =>
            Add(new Registration(null, false, new[] { typeof(TAbstraction) },
                (builder, registration) => Expose(builder.Register(c => factory()).ExternallyOwned(), registration)));

        public void RegisterLazyResolver<TAbstraction>() where TAbstraction : class =>
            RegisterShared(typeof(LazyResolver<TAbstraction>), typeof(ILazyResolver<TAbstraction>));

        private Registration LastRegistrationOf(Type type)
        {
            lock (_lockObject)
            {
                // The last one added; an added registration always goes to the end of the list, so
                // a replacing one counts as the latest.
                return _registrations.LastOrDefault(r => r.Services.Contains(type));
            }
        }

        private void RegisterType(Type abstraction, Type implementation, string name, bool replace)
        {
            Throw.IfNull(abstraction, nameof(abstraction));
            Throw.IfNull(implementation, nameof(implementation));
            CheckAssignable(abstraction, implementation);

            Add(new Registration(name, replace, new[] { abstraction }, (builder, registration) =>
            {
                // The captured implementation type is registered again on every rebuild;
                // OnActivated fills the InjectInto properties of each new instance.
                var component = builder.RegisterType(implementation).ExternallyOwned().OnActivated(e => InjectProperties(e.Instance));
                Expose(component, registration);
            }));
        }

        private void RegisterObject(Type abstraction, object implementation, string name, bool replace)
        {
            Throw.IfNull(abstraction, nameof(abstraction));
            Throw.IfNull(implementation, nameof(implementation));
            // The check uses the object's runtime type. The object is handed out as it is, with no
            // InjectInto filling.
            CheckAssignable(abstraction, implementation.GetType());

            Add(new Registration(name, replace, new[] { abstraction }, (builder, registration) =>
            {
                var component = builder.RegisterInstance(implementation).ExternallyOwned();
                Expose(component, registration);
            }));
        }

        /// <summary>
        /// One instance, created on first resolve and kept across rebuilds, serves all the given
        /// abstractions.
        /// </summary>
        private void RegisterShared(Type implementation, params Type[] abstractions)
        {
            foreach (var abstraction in abstractions)
            {
                CheckAssignable(abstraction, implementation);
            }

            Add(new Registration(null, false, abstractions, (builder, registration) =>
            {
                // The implementation is registered only under this private name, so it is not
                // served as its own type and is reached only through GetShared.
                var creationKey = "create#" + registration.Id;
                builder.RegisterType(implementation).Named(creationKey, implementation).ExternallyOwned()
                    .OnActivated(e => InjectProperties(e.Instance));

                foreach (var abstraction in abstractions)
                {
                    // Every abstraction's delegate looks up the same Id, so resolving any of them
                    // yields the one instance, and because that instance lives in
                    // _sharedInstances, a rebuilt container still returns it.
                    var component = builder.Register(c => GetShared(registration.Id, () => c.ResolveNamed(creationKey, implementation)))
                        .As(abstraction).Named(KeyFor(registration), abstraction).ExternallyOwned();
                }
            }));
        }

        private object GetShared(int id, Func<object> create)
        {
            lock (_sharedInstances)
            {
                // Creation runs inside the lock, so two threads resolving at once still create one
                // instance; the lock is re-entrant, so creation may resolve other shared types on
                // the same thread. If create throws, nothing is stored and the next resolve tries
                // again.
                if (!_sharedInstances.TryGetValue(id, out var instance))
                {
                    instance = create();
                    _sharedInstances[id] = instance;
                }

                return instance;
            }
        }

        private static void Expose<TLimit, TActivatorData, TStyle>(
            global::Autofac.Builder.IRegistrationBuilder<TLimit, TActivatorData, TStyle> component, Registration registration)
        {
            foreach (var service in registration.Services)
            {
                // Every service also gets the private name, so ResolveAll and the Resolve fallback
                // can reach the registration whatever its public name.
                component.Named(KeyFor(registration), service);
                if (registration.Name == null)
                {
                    // Only unnamed registrations become default services; when there are several,
                    // Autofac serves the one applied last, which is the last one in the list.
                    component.As(service);
                }
                else
                {
                    component.Named(registration.Name, service);
                }
            }
        }

        /// <summary>
        /// Every registration is also reachable by a private name of its own, so ResolveAll can
        /// resolve each one of them.
        /// </summary>
        private static string KeyFor(Registration registration) => "registration#" + registration.Id;

        private static void CheckAssignable(Type abstraction, Type implementation)
        {
            if (!abstraction.IsAssignableFrom(implementation))
            {
                throw new InjectionException($"{implementation} can't be registered as {abstraction}.");
            }
        }

        private void Add(Registration registration)
        {
            lock (_lockObject)
            {
                // The Id is set here, before Apply can run, so closures that read registration.Id
                // at build time see the final value.
                registration.Id = _nextId++;
                if (registration.Replace)
                {
                    // Removes registrations that have the same Name, null matching null, and share
                    // any service. Example: ReplaceRegisteredType<IFoo, B>() drops an earlier
                    // unnamed IFoo registration, but one named "x" stays.
                    _registrations.RemoveAll(r => r.Name == registration.Name && r.Services.Any(registration.Services.Contains));
                }

                _registrations.Add(registration);
                // Any addition drops the container, so the next resolve rebuilds every
                // registration, not just the new one.
                _container = null;
            }
        }

        private IContainer GetContainer()
        {
            lock (_lockObject)
            {
                if (_container == null)
                {
                    var builder = new ContainerBuilder();
                    foreach (var registration in _registrations)
                    {
                        registration.Apply(builder, registration);
                    }

                    _container = builder.Build();
                }

                return _container;
            }
        }

        private void InjectProperties(object instance)
        {
            // Writable public and non-public instance properties marked with InjectIntoAttribute;
            // private properties declared on a base class are not returned by GetProperties.
            var properties = instance.GetType()
                .GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(p => p.CanWrite && p.GetCustomAttribute<InjectIntoAttribute>() != null);

            foreach (var property in properties)
            {
                var name = property.GetCustomAttribute<InjectIntoAttribute>().Name;
                // A property whose type, or type and name, can't be resolved keeps its current
                // value, and no error is raised.
                if (CanResolve(property.PropertyType, name))
                {
                    property.SetValue(instance, Resolve(property.PropertyType, name));
                }
            }
        }

        private sealed class Registration
        {
            public Registration(string name, bool replace, Type[] services, Action<ContainerBuilder, Registration> apply)
            {
                Name = name;
                Replace = replace;
                Services = services;
                Apply = apply;
            }

            public int Id { get; set; }

            public string Name { get; }

            public bool Replace { get; }

            public Type[] Services { get; }

            public Action<ContainerBuilder, Registration> Apply { get; }
        }
    }
}
