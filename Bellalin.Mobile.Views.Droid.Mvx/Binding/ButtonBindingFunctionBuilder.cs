/*
 * Turns a binding request for an Android Button into a list of deferred binding functions,
 * choosing one kind of binding from the bound property's type or the bound object's type. The
 * property is resolved once through the injected expression inspector. The branches are then tried
 * in a fixed order: string text, bool visibility or enabled state, async command object, async
 * command property, command object, command property, and otherwise a BindingException. Whichever
 * branch matches adds one function, and nothing reaches the binder until a caller invokes that
 * function with an IBinder, which returns the binder's disposable.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Input;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.ViewModels.Binding;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    public class ButtonBindingFunctionBuilder : IBindingFunctionBuilder<Android.Widget.Button>
    {
        /// <summary>
        /// Used only to turn the request's expression into a PropertyInfo, for every call made on
        /// this builder.
        /// </summary>
        private readonly IExpressionInspector _expressionInspector;

        public ButtonBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<Android.Widget.Button, TBindTo> request) where TBindTo : class
        {
            List<Func<IBinder, IDisposable>> bindings = new List<Func<IBinder, IDisposable>>();

            // Null when the request carries no expression; the null-conditional comparisons below
            // then yield false, so such a request can only match the two branches that test the
            // BindTo object itself.
            PropertyInfo bindToPropertyInfo = GetBindToPropertyInfo(request);
            // The type match is exact, so a property declared as object or as any type other than
            // string falls through to the later tests.
            if (bindToPropertyInfo?.PropertyType == typeof(string))
            {
                #region Bind Text

                // The reflected PropertyInfo is handed to the binder here, not the original
                // expression, with the button's Text as the destination.
                bindings.Add(delegate (IBinder binder)
                {
                    return binder.BindPropertyToProperty(new PropertyToPropertyBindingDescription<TBindTo, Android.Widget.Button, object>
                    {
                        SourceObject = request.BindTo,
                        SourcePropertyInfo = bindToPropertyInfo,
                        DestinationObject = request.UIControl,
                        DestinationPropertyExpression = x => x.Text
                    });
                });

                #endregion
            }
            else if (bindToPropertyInfo?.PropertyType == typeof(bool))
            {
                #region Bind Visibility

                bindings.Add(delegate (IBinder binder)
                {
                    return binder.BindPropertyToAction(
                        new PropertyToActionBindingDescription<TBindTo, object>
                        {
                            SourceObject = request.BindTo,
                            SourcePropertyInfo = bindToPropertyInfo,
                            Action = bln =>
                            {
                                // Any BoundCharacteristic other than Visibility is treated as the
                                // enabled state. Convert.ToBoolean turns a null value into false,
                                // so null either sets the button to Gone, where it takes no layout
                                // space, or disables it.
                                if (request.BoundCharacteristic == BoundCharacteristic.Visibility)
                                {
                                    request.UIControl.Visibility = Convert.ToBoolean(bln) ? ViewStates.Visible : ViewStates.Gone;
                                }
                                else
                                {
                                    request.UIControl.Enabled = Convert.ToBoolean(bln);
                                }
                            }
                        });
                });

                #endregion
            }
            else if (typeof(IAsyncCommand).IsAssignableFrom(request.BindTo.GetType()))
            {
                #region Bind To Async Command

                // The async checks come before the plain ICommand checks, so a BindTo that
                // implements both IAsyncCommand and ICommand is bound as an async command, with
                // the Click event passed by name.
                bindings.Add(delegate (IBinder binder)
                {
                    return binder.BindEventToCommand(new EventToCommandBindingDescription
                    {
                        SourceObject = request.UIControl,
                        EventName = nameof(request.UIControl.Click),
                        AsyncCommand = request.BindTo as IAsyncCommand
                    });
                });

                #endregion
            }
            else if (typeof(IAsyncCommand).IsAssignableFrom(bindToPropertyInfo?.PropertyType))
            {
                #region Bind To Async Command Property

                // Reached when BindTo is not itself an async command but the expression names a
                // property typed as one. The binder gets the owning object and the PropertyInfo
                // rather than the property's current value.
                bindings.Add(delegate (IBinder binder)
                {
                    return binder.BindEventToCommandProperty(new EventToCommandPropertyBindingDescription
                    {
                        SourceObject = request.UIControl,
                        EventName = nameof(request.UIControl.Click),
                        DestinationObject = request.BindTo,
                        CommandPropertyInfo = bindToPropertyInfo
                    });
                });

                #endregion
            }
            else if (typeof(ICommand).IsAssignableFrom(request.BindTo.GetType()))
            {
                #region Bind To Command

                // Used when BindTo itself implements ICommand; the same Click wiring as the async
                // branch, but the command goes into the Command slot.
                bindings.Add(delegate (IBinder binder)
                {
                    return binder.BindEventToCommand(new EventToCommandBindingDescription
                    {
                        SourceObject = request.UIControl,
                        EventName = nameof(request.UIControl.Click),
                        Command = request.BindTo as ICommand
                    });
                });

                #endregion
            }
            else if (typeof(ICommand).IsAssignableFrom(bindToPropertyInfo?.PropertyType))
            {
                #region Bind To Command Property

                // Same as the async property branch, for a property whose type is assignable to
                // ICommand.
                bindings.Add(delegate (IBinder binder)
                {
                    return binder.BindEventToCommandProperty(new EventToCommandPropertyBindingDescription
                    {
                        SourceObject = request.UIControl,
                        EventName = nameof(request.UIControl.Click),
                        DestinationObject = request.BindTo,
                        CommandPropertyInfo = bindToPropertyInfo
                    });
                });

                #endregion
            }
            else
            {
                // Reached when no branch matched; the message names the runtime type of BindTo,
                // not the property's type.
                throw new BindingException($"Cannot determine how to bind Button to {request.BindTo.GetType().Name}");
            }

            return bindings;
        }

        #region Private Helper Methods

        /// <summary>
        /// Returns null when the request has no expression, so the caller must treat the result as
        /// optional.
        /// </summary>
        private PropertyInfo GetBindToPropertyInfo<TBindTo>(BindingRequest<Android.Widget.Button, TBindTo> request)
        {
            PropertyInfo bindToPropertyInfo = null;

            if (request.BindToExpression != null)
            {
                bindToPropertyInfo = _expressionInspector.GetPropertyInfo(request.BindToExpression);
            }

            return bindToPropertyInfo;
        }

        #endregion
    }
}
