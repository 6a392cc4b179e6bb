// Stand-in for MvvmCross (not served here): fills properties of a newly constructed object from the IoC provider.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MvvmCross.IoC
{
    public interface IMvxPropertyInjector
    {
        void Inject(object target, IMvxPropertyInjectorOptions options = null);
    }

    public class MvxPropertyInjector : IMvxPropertyInjector
    {
        public virtual void Inject(object target, IMvxPropertyInjectorOptions options = null)
        {
            options = options ?? MvxPropertyInjectorOptions.All;
            if (target == null || options.InjectIntoProperties == MvxPropertyInjection.None)
                return;

            foreach (var property in FindInjectableProperties(target.GetType(), options))
                InjectProperty(target, property, options);
        }

        protected virtual void InjectProperty(object toReturn, PropertyInfo injectableProperty, IMvxPropertyInjectorOptions options)
        {
            if (Mvx.IoCProvider.TryResolve(injectableProperty.PropertyType, out var value))
            {
                // A setter that throws is swallowed here unless ThrowIfPropertyInjectionFails is
                // set, and is then rethrown unchanged; MvvmCross instead always wraps it in an
                // MvxIoCResolveException.
                try
                {
                    injectableProperty.SetValue(toReturn, value);
                }
                catch (TargetInvocationException)
                {
                    if (options.ThrowIfPropertyInjectionFails)
                        throw;
                }
            }
            else if (options.ThrowIfPropertyInjectionFails)
            {
                throw new MvxIoCResolveException($"Failed to inject into {injectableProperty.Name} of {toReturn.GetType().Name}: {injectableProperty.PropertyType.Name} is not registered");
            }
        }

        protected virtual IEnumerable<PropertyInfo> FindInjectableProperties(Type type, IMvxPropertyInjectorOptions options)
        {
            var properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy)
                .Where(p => p.PropertyType.IsInterface && p.CanWrite && p.SetMethod != null && p.SetMethod.IsPublic
                            && p.GetIndexParameters().Length == 0);

            switch (options.InjectIntoProperties)
            {
                case MvxPropertyInjection.MvxInjectInterfaceProperties:
                    return properties.Where(p => p.GetCustomAttribute<MvxInjectAttribute>() != null);
                case MvxPropertyInjection.AllInterfaceProperties:
                    return properties;
                default:
                    return Enumerable.Empty<PropertyInfo>();
            }
        }
    }
}
