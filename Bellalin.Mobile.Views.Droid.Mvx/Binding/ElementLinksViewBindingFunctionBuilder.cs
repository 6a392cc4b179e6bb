/*
 * Binds an ElementLinksView to one view-model property, picking the binding from the property's
 * declared type. A property typed ElementLinksViewModel feeds each value into the view's SetUp,
 * and a bool property drives the view's visibility. The method returns a list with one deferred
 * binder function for either case. It throws a BindingException for every other type or when the
 * request has no expression.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Views;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    public class ElementLinksViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementLinksView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementLinksViewBindingFunctionBuilder(IExpressionInspector expressionInspector) =>
            _expressionInspector = expressionInspector;

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(
            BindingRequest<ElementLinksView, TBindTo> request)
            where TBindTo : class
        {
            var functionList =
                new List<Func<IBinder, IDisposable>>();

            // This is null when there is no expression, which sends the request to the throw
            // below.
            PropertyInfo bindToPropertyInfo = request.BindToExpression != null
                ? _expressionInspector.GetPropertyInfo(request.BindToExpression)
                : null;

            // The model type is tested first, and both checks compare declared types exactly, so a
            // bool? property matches neither.
            if (bindToPropertyInfo?.PropertyType == typeof(ElementLinksViewModel))
            {
                functionList.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        if (vm is ElementLinksViewModel actionVm)
                        {
                            // No token colour is passed, so SetUp receives null for linkTextColor
                            // on every update.
                            request.UIControl.SetUp(actionVm, linkTextColor: null);
                        }
                    }
                }));
            }
            else if (bindToPropertyInfo?.PropertyType == typeof(bool))
            {
                // For example, a value of true gives Visible, while false gives Gone, which hides
                // the view and removes it from layout.
                functionList.Add(binder => binder.BindPropertyToAction(
                        new PropertyToActionBindingDescription<TBindTo, object>
                        {
                            SourceObject = request.BindTo,
                            SourcePropertyInfo = bindToPropertyInfo,
                            Action = visible => request.UIControl.Visibility =
                                Convert.ToBoolean(visible) ? ViewStates.Visible : ViewStates.Gone
                        }
                    )
                );
            }
            else
            {
                // The message uses the runtime type of request.BindTo.
                throw new BindingException($"Cannot determine how to bind ElementLinksView to {request.BindTo.GetType().Name}");
            }

            return functionList;
        }
    }
}
