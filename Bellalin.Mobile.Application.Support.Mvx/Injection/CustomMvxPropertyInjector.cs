/*
 * Extends MvvmCross property injection so that properties marked with InjectIntoAttribute are also
 * filled. FindInjectableProperties adds them to the base set, and InjectProperty sends those whose
 * attribute has a Name to a lookup by type and name through AppContainerProxy. Unnamed attributed
 * properties and all others keep the base behavior.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Reflection;
using MvvmCross.IoC;

namespace Bellalin.Mobile.Application.Support.Mvx.Injection
{
    public class CustomMvxPropertyInjector : MvxPropertyInjector
    {
        private readonly ITypeInspector _typeInspector = new TypeInspector();

        /// <summary>
        /// The attribute is read per property, and a null Name means plain type-based injection by
        /// the base class.
        /// </summary>
        protected override void InjectProperty(object toReturn, PropertyInfo injectableProperty, IMvxPropertyInjectorOptions options)
        {
            var attribute = injectableProperty.GetCustomAttribute<InjectIntoAttribute>();

            if (attribute != null)
            {
                if (attribute.Name != null)
                {
                    InjectNamedRegistrationIntoProperty(attribute.Name, toReturn, injectableProperty);
                }
                else
                {
                    base.InjectProperty(toReturn, injectableProperty, options);
                }
            }
            else
            {
                base.InjectProperty(toReturn, injectableProperty, options);
            }
        }

        /// <summary>
        /// Concat does not remove duplicates, so a property matched by both sources is passed to
        /// InjectProperty once for each match.
        /// </summary>
        protected override IEnumerable<PropertyInfo> FindInjectableProperties(Type type, IMvxPropertyInjectorOptions options)
        {
            return base.FindInjectableProperties(type, options)
                .Concat(_typeInspector.GetPropertiesWithAttribute<InjectIntoAttribute>(type));
        }

        /// <summary>
        /// When nothing is registered under that type and name, the property keeps its current
        /// value and no exception is raised, so a named injection is optional.
        /// </summary>
        private void InjectNamedRegistrationIntoProperty(string name, object target, PropertyInfo injectableProperty)
        {
            if (AppContainerProxy.Instance.CanGetInstance(injectableProperty.PropertyType, name))
            {
                injectableProperty.SetValue(target, AppContainerProxy.Instance.GetInstance(injectableProperty.PropertyType, name));
            }
        }
    }
}
