/*
 * Wires an ElementBannerViewModel-typed property of a bound object to an ElementBannerView. The
 * injected expression inspector resolves the PropertyInfo behind the request's expression. If its
 * declared type is ElementBannerViewModel, a single function is returned. That function, once
 * given a binder, registers an action that re-runs SetUp on the banner with each value the binder
 * delivers. A missing expression or any other property type is rejected at build time with a
 * BindingException.
 */
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    /// <summary>
    /// A custom <see cref="ElementBannerView"/> binding builder that can be used to create and execute bindings using the Binding_In_Code pattern.
    /// </summary>
    public class ElementBannerViewBindingFunctionBuilder: IBindingFunctionBuilder<ElementBannerView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementBannerViewBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<ElementBannerView, TBindTo> request)
            where TBindTo : class
        {
            var functions = new List<Func<IBinder, IDisposable>>();

            var bindToPropertyInfo = request.BindToExpression != null
                ? _expressionInspector.GetPropertyInfo(request.BindToExpression)
                : null;

            // This is an exact comparison with typeof, so a property typed as a derived banner
            // view model is rejected as well.
            if (bindToPropertyInfo?.PropertyType == typeof(ElementBannerViewModel))
            {
                functions.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        // Values that are null or of another type are ignored, so the banner keeps
                        // its current setup.
                        if (vm is ElementBannerViewModel elementBannerViewModel)
                            request.UIControl.SetUp(elementBannerViewModel);
                    }
                }));
            }
            else
            {
                // The exception is raised while the functions are being built, before any binder
                // runs, and the message carries the bound object's type name.
                throw new BindingException("Cannot determine how to bind ElementBannerView to " + request.BindTo.GetType().Name);
            }

            return functions;
        }
    }
}
