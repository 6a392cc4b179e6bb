/*
 * Registers the four reflection helpers, TypeFinder, TypeInspector, ExpressionInspector and
 * ModelComparator, against their interfaces in the app container, one interface to one class each.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using IModule = Bellalin.Mobile.Application.Support.Injection.Module.IModule;

namespace Bellalin.Mobile.Application.Support.Reflection.Injection.Module
{
    public class Module : IModule
    {
        /// <inheritdoc />
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<ITypeFinder, TypeFinder>();
            container.RegisterType<ITypeInspector, TypeInspector>();
            container.RegisterType<IExpressionInspector, ExpressionInspector>();
            container.RegisterType<IModelComparator, ModelComparator>();
        }
    }
}
