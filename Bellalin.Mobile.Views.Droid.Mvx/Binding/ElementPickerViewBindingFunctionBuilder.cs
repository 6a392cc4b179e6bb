/*
 * Lets an ElementPickerView be driven by a view-model property typed ElementPickerViewModel. The
 * property behind the request's expression is looked up through the injected inspector. On an
 * exact type match the method returns one function that, when a binder calls it, subscribes the
 * view's SetUp to that property's values. On any other outcome it throws a BindingException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    public class ElementPickerViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementPickerView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementPickerViewBindingFunctionBuilder(IExpressionInspector expressionInspector) =>
            _expressionInspector = expressionInspector;

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(
            BindingRequest<ElementPickerView, TBindTo> request)
            where TBindTo : class
        {
            var functionList =  new List<Func<IBinder, IDisposable>>();

            PropertyInfo bindToPropertyInfo = request.BindToExpression != null
                ? _expressionInspector.GetPropertyInfo(request.BindToExpression)
                : null;

            // This is also false when bindToPropertyInfo is null, so a request without an
            // expression throws as well.
            if (bindToPropertyInfo?.PropertyType == typeof(ElementPickerViewModel))
            {
                functionList.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                    {
                        SourceObject = request.BindTo,
                        SourcePropertyInfo = bindToPropertyInfo,
                        Action = vm =>
                        {
                            // A null value does not reach SetUp, so the picker keeps its last
                            // setup.
                            if (vm is ElementPickerViewModel actionVm)
                            {
                                request.UIControl.SetUp(actionVm);
                            }
                        }
                    }));
            }
            else
            {
                throw new BindingException($"Cannot determine how to bind ElementPickerView to {request.BindTo.GetType().Name}");
            }

            return functionList;
        }
    }
}
