// Stand-in for MvvmCross (not served here): the IoC container behind Mvx.IoCProvider, with constructor
// injection and the property injector named by the IoC options.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MvvmCross.IoC
{
    public class MvxIoCResolveException : Exception
    {
        public MvxIoCResolveException(string message) : base(message)
        {
        }

        public MvxIoCResolveException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class MvxIoCProvider : IMvxIoCProvider
    {
        private static readonly object InstanceLock = new object();

        /// <summary>The provider that Mvx.IoCProvider hands out; the last Initialize call makes it.</summary>
        public static IMvxIoCProvider Instance { get; private set; }

        /// <summary>Makes a fresh provider with the given options and makes it the one Mvx.IoCProvider returns.</summary>
        public static IMvxIoCProvider Initialize(IMvxIocOptions options = null)
        {
            // Each call here replaces the provider and so drops every registration; MvvmCross
            // returns the existing instance when one is already set.
            lock (InstanceLock)
            {
                Instance = new MvxIoCProvider(options);
                return Instance;
            }
        }

        private interface IResolver
        {
            object Resolve();
        }

        private sealed class SingletonResolver : IResolver
        {
            private readonly object _instance;
            public SingletonResolver(object instance) => _instance = instance;
            public object Resolve() => _instance;
        }

        private sealed class LazySingletonResolver : IResolver
        {
            private readonly Func<object> _constructor;
            private readonly object _lock = new object();
            private object _instance;
            private bool _made;

            public LazySingletonResolver(Func<object> constructor) => _constructor = constructor;

            public object Resolve()
            {
                lock (_lock)
                {
                    if (!_made)
                    {
                        _instance = _constructor();
                        _made = true;
                    }
                    return _instance;
                }
            }
        }

        private sealed class DynamicResolver : IResolver
        {
            private readonly Func<object> _constructor;
            public DynamicResolver(Func<object> constructor) => _constructor = constructor;
            public object Resolve() => _constructor();
        }

        private readonly Dictionary<Type, IResolver> _resolvers = new Dictionary<Type, IResolver>();
        private readonly object _lock = new object();
        private readonly IMvxIocOptions _options;
        private readonly IMvxPropertyInjector _propertyInjector;

        [ThreadStatic]
        private static HashSet<Type> _typesBeingConstructed;

        public MvxIoCProvider(IMvxIocOptions options = null)
        {
            _options = options ?? new MvxIocOptions();
            if (_options.PropertyInjectorType != null)
                _propertyInjector = (IMvxPropertyInjector)Activator.CreateInstance(_options.PropertyInjectorType);
        }

        private bool TryGetResolver(Type type, out IResolver resolver)
        {
            lock (_lock)
                return _resolvers.TryGetValue(type, out resolver);
        }

        private void SetResolver(Type type, IResolver resolver)
        {
            lock (_lock)
                _resolvers[type] = resolver;
        }

        public bool CanResolve<T>() where T : class => CanResolve(typeof(T));

        public bool CanResolve(Type type)
        {
            lock (_lock)
                return _resolvers.ContainsKey(type);
        }

        public T Resolve<T>() where T : class => (T)Resolve(typeof(T));

        public object Resolve(Type type)
        {
            if (TryGetResolver(type, out var resolver))
                return resolver.Resolve();
            throw new MvxIoCResolveException($"Failed to resolve type {type.FullName}");
        }

        public bool TryResolve<T>(out T resolved) where T : class
        {
            var found = TryResolve(typeof(T), out var value);
            resolved = value as T;
            return found;
        }

        public bool TryResolve(Type type, out object resolved)
        {
            if (TryGetResolver(type, out var resolver))
            {
                resolved = resolver.Resolve();
                return true;
            }

            resolved = null;
            return false;
        }

        public void RegisterType<TFrom, TTo>() where TFrom : class where TTo : class, TFrom
            => RegisterType(typeof(TFrom), typeof(TTo));

        public void RegisterType<TInterface>(Func<TInterface> constructor) where TInterface : class
            => SetResolver(typeof(TInterface), new DynamicResolver(() => constructor()));

        public void RegisterType(Type tFrom, Func<object> constructor)
            => SetResolver(tFrom, new DynamicResolver(constructor));

        public void RegisterType(Type tFrom, Type tTo)
            => SetResolver(tFrom, new DynamicResolver(() => IoCConstruct(tTo)));

        public void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class
            => RegisterSingleton(typeof(TInterface), theObject);

        public void RegisterSingleton<TInterface>(Func<TInterface> theConstructor) where TInterface : class
            => SetResolver(typeof(TInterface), new LazySingletonResolver(() => theConstructor()));

        public void RegisterSingleton(Type tInterface, object theObject)
            => SetResolver(tInterface, new SingletonResolver(theObject));

        public void RegisterSingleton(Type tInterface, Func<object> theConstructor)
            => SetResolver(tInterface, new LazySingletonResolver(theConstructor));

        public void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
            => SetResolver(typeof(TInterface), new LazySingletonResolver(() => IoCConstruct(typeof(TType))));

        public T IoCConstruct<T>() where T : class => (T)IoCConstruct(typeof(T));

        /// <summary>
        /// Builds the type with the public constructor whose parameters can all be resolved (the one with
        /// most parameters first), then fills its properties as the options say.
        /// </summary>
        public object IoCConstruct(Type type)
        {
            var constructing = _typesBeingConstructed ??= new HashSet<Type>();
            if (!constructing.Add(type))
                throw new MvxIoCResolveException($"Circular reference found while constructing {type.FullName}");

            try
            {
                var constructors = type.GetConstructors(BindingFlags.Instance | BindingFlags.Public)
                    .OrderByDescending(c => c.GetParameters().Length)
                    .ToList();
                if (constructors.Count == 0)
                    throw new MvxIoCResolveException($"No public constructor found for {type.FullName}");

                string missing = null;
                foreach (var constructor in constructors)
                {
                    var parameters = constructor.GetParameters();
                    var arguments = new object[parameters.Length];
                    var ok = true;
                    for (var i = 0; i < parameters.Length; i++)
                    {
                        var parameterType = parameters[i].ParameterType;
                        if (TryGetResolver(parameterType, out var resolver))
                        {
                            arguments[i] = resolver.Resolve();
                        }
                        else if (parameters[i].HasDefaultValue)
                        {
                            arguments[i] = parameters[i].DefaultValue;
                        }
                        else
                        {
                            missing = $"{parameterType.FullName} (parameter {parameters[i].Name})";
                            ok = false;
                            break;
                        }
                    }

                    if (!ok)
                        continue;

                    object instance;
                    try
                    {
                        instance = constructor.Invoke(arguments);
                    }
                    catch (TargetInvocationException e)
                    {
                        throw new MvxIoCResolveException($"Constructor of {type.FullName} failed", e.InnerException ?? e);
                    }

                    _propertyInjector?.Inject(instance, _options.PropertyInjectorOptions);
                    return instance;
                }

                throw new MvxIoCResolveException($"Failed to construct {type.FullName}: cannot resolve {missing}");
            }
            finally
            {
                constructing.Remove(type);
            }
        }
    }
}
