/*
 * Builds the single binding an EditText supports, which keeps its text in step with a string
 * property of the bound object. The property is looked up once through the expression inspector.
 * If it is missing or not exactly string, a BindingException is thrown before anything is bound.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.ViewModels.Binding;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    public class EditTextBindingFunctionBuilder : IBindingFunctionBuilder<EditText>
    {
        private readonly IExpressionInspector _expressionInspector;

        public EditTextBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<EditText, TBindTo> request) where TBindTo : class
        {
            List<Func<IBinder, IDisposable>> bindings = new List<Func<IBinder, IDisposable>>();

            // Null without an expression, which makes the string check fail and leads to the
            // exception.
            System.Reflection.PropertyInfo bindToPropetyInfo = request.BindToExpression == null ? null : _expressionInspector.GetPropertyInfo(request.BindToExpression);

            if (bindToPropetyInfo?.PropertyType == typeof(string))
            {
                bindings.Add(delegate (IBinder binder)
                {
                    // Bind UI control to view model
                    IDisposable ret = binder.BindEventToAction(new EventToActionBindingDescription
                    {
                        SourceObject = request.UIControl,
                        EventName = "TextChanged",
                        Action = () =>
                        {
                            // Runs on every TextChanged event and writes the control's whole
                            // current Text back through reflection.
                            bindToPropetyInfo.SetValue(request.BindTo, request.UIControl.Text);
                        }
                    });

                    // Update UI control with view model value
                    request.UIControl.Text = bindToPropetyInfo.GetValue(request.BindTo) as string;

                    // The view model's value is copied into the control once, after the event
                    // binding is made. Only the event binding's disposable is returned, so that
                    // copy is not repeated later.
                    return ret;
                });
            }
            else
            {
                throw new BindingException($"Cannot determine how to bind EditText to {request.BindTo.GetType().Name}");
            }

            return bindings;
        }
    }
}
