/*
 * Binds the visibility of a ConstraintLayout Group to a bool view-model property. The injected
 * IExpressionInspector resolves the request's expression to a PropertyInfo, which must be declared
 * exactly as bool; nullable bool and other types throw a BindingException. The single returned
 * function gives an IBinder an action that turns each property value into Visible or Gone. The
 * request's Invert flag can flip that mapping.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.ViewModels.Binding;
using AndroidX.ConstraintLayout.Widget;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    public class GroupBindingFunctionBuilder : IBindingFunctionBuilder<Group>
    {
        private readonly IExpressionInspector _expressionInspector;

        public GroupBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<Group, TBindTo> request) where TBindTo : class
        {
            var bindingCreators = new List<Func<IBinder, IDisposable>>();

            // A missing expression leaves the PropertyInfo null, which then fails the bool check.
            PropertyInfo bindToPropertyInfo = request.BindToExpression == null ? null : _expressionInspector.GetPropertyInfo(request.BindToExpression);
            if (bindToPropertyInfo?.PropertyType == typeof(bool))
            {
                bindingCreators.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = visible =>
                    {
                        // Convert.ToBoolean turns a null value into false. Without Invert, true
                        // shows the group and false hides it with Gone, which takes no layout
                        // space. With Invert, true gives Gone and false gives Visible.
                        request.UIControl.Visibility = (request.Invert ? !Convert.ToBoolean(visible) : Convert.ToBoolean(visible))
                                                            ? Android.Views.ViewStates.Visible
                                                            : Android.Views.ViewStates.Gone;
                    }
                }));
            }
            else
            {
                throw new BindingException("Cannot determine how to bind Group to " + request.BindTo.GetType().Name);
            }

            return bindingCreators;
        }
    }
}
