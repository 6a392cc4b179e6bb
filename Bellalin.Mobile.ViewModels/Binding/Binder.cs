/*
 * Builds and starts single bindings from description objects. Each Bind method checks its
 * description, turns any property expression into a PropertyInfo through the expression inspector,
 * creates the matching binder, calls its Bind and hands it to the shared CompositeDisposable when
 * one has been set. All of this work runs through ExecuteBindingAction. That method logs and
 * tracks any exception, then either rethrows it or swallows it when ErrorConfiguration asks for
 * that. RemoveBindingsRelatedTo searches only the holder set at call time, so SetBindingsHolder
 * must come before the bindings it should find.
 */
using System;
using System.Reactive.Disposables;
using System.Reflection;
using System.Windows.Input;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Error;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Reflection;

namespace Bellalin.Mobile.ViewModels.Binding
{

    public class Binder : IBinder
    {
        /// <summary>
        /// Optional; when null, created binders are returned but not collected, and
        /// RemoveBindingsRelatedTo has nothing to search.
        /// </summary>
        private CompositeDisposable _bindingsHolder;

        private readonly IExpressionInspector _expressionInspector;

        private readonly IDiagnosticsTracker _diagnosticsTracker;

        /// <summary>
        /// Filled by injection; if it stays null, every binding error is rethrown after being
        /// logged and tracked.
        /// </summary>
        [InjectInto]
        public ErrorConfiguration ErrorConfiguration { get; set; }

        public Binder(IExpressionInspector expressionInspector, IDiagnosticsTracker diagnosticsTracker)
        {
            _expressionInspector = expressionInspector;
            _diagnosticsTracker = diagnosticsTracker;
        }

        /// <summary>
        /// Replacing the holder does not move bindings added earlier; they stay in the old holder
        /// and are invisible to later removals.
        /// </summary>
        public void SetBindingsHolder(CompositeDisposable holder) => _bindingsHolder = holder;

        public IDisposable BindPropertyToAction<TSource, TDataType>(PropertyToActionBindingDescription<TSource, TDataType> description) where TSource : class
        {
            // Declared outside the lambda so the binder created inside it can be returned after
            // ExecuteBindingAction finishes.
            PropertyToActionBinder<TSource, TDataType> binder = null;
            
            ExecuteBindingAction(() =>
            {
               Throw.IfNull(description, "description");
               Throw.IfNull(description.SourceObject, nameof(description.SourceObject));
               Throw.IfNull(description.Action, nameof(description.Action));
               Throw.IfAllAreNull("Either source property expression or source property info must be supplied", description.SourcePropertyExpression, description.SourcePropertyInfo);
                        
               // When both an expression and a PropertyInfo are supplied, the expression wins and
               // the PropertyInfo is ignored.
               var sourcePropertyInfo = description.SourcePropertyExpression != null
                  ? _expressionInspector.GetPropertyInfo<TSource, TDataType>(description.SourcePropertyExpression)
                  : description.SourcePropertyInfo;
                        
               binder = new PropertyToActionBinder<TSource, TDataType>(description.SourceObject, sourcePropertyInfo, description.Action);
               binder.Bind();
                        
               // Without a holder the caller alone owns the returned disposable.
               if (_bindingsHolder != null)
               {
                  binder.DisposeWith(_bindingsHolder);
               }
            });

            // A swallowed failure before the binder was constructed leaves it null, so callers
            // still get a disposable they can dispose.
            return binder ?? Disposable.Empty;
        }

        public IDisposable BindPropertyToProperty<TSource, TDestination, TDataType>(PropertyToPropertyBindingDescription<TSource, TDestination, TDataType> description) where TSource : class where TDestination : class
        {
            PropertyToPropertyBinder<TSource, TDestination> binder = null;
            
            ExecuteBindingAction(() =>
            {
               Throw.IfNull(description, "description");
               Throw.IfNull(description.SourceObject, nameof(description.SourceObject));
               Throw.IfNull(description.DestinationObject, nameof(description.DestinationObject));
               // Source and destination are each checked separately, so one side may use an
               // expression while the other uses a PropertyInfo.
               Throw.IfAllAreNull("Either source property expression or source property info must be supplied", description.SourcePropertyExpression, description.SourcePropertyInfo);
               Throw.IfAllAreNull("Either destination property expression or destination property info must be supplied", description.DestinationPropertyExpression, description.DestinationPropertyInfo);
                        
               var sourcePropertyInfo = description.SourcePropertyExpression != null
                  ? _expressionInspector.GetPropertyInfo<TSource, TDataType>(description.SourcePropertyExpression)
                  : description.SourcePropertyInfo;
               var destinationPropertyInfo = description.DestinationPropertyExpression != null
                  ? _expressionInspector.GetPropertyInfo<TDestination, TDataType>(description.DestinationPropertyExpression)
                  : description.DestinationPropertyInfo;
                        
               binder = new PropertyToPropertyBinder<TSource, TDestination>(description.SourceObject, sourcePropertyInfo, description.DestinationObject, destinationPropertyInfo);
               binder.Bind();
                        
               if (_bindingsHolder != null)
               {
                  binder.DisposeWith(_bindingsHolder);
               }
            });

            return binder ?? Disposable.Empty;
        }

        public IDisposable BindEventToCommand(EventToCommandBindingDescription description)
        {
            EventToCommandBinder binder = null;
            
            ExecuteBindingAction(() =>
            {
               Throw.IfNull(description, "description");
               Throw.IfNull(description.SourceObject, "SourceObject");
               Throw.IfNullOrEmpty(description.EventName, nameof(description.EventName));
               Throw.IfAllAreNull("Either a command or an async command must be provided", description.AsyncCommand, description.Command);
               
               // If both commands are set, the async command is chosen and the plain command is
               // dropped.
               binder = description.AsyncCommand != null
                   ? new EventToCommandBinder(description.SourceObject, description.EventName, description.AsyncCommand)
                   : new EventToCommandBinder(description.SourceObject, description.EventName, description.Command);
                        
               binder.Bind();
               
               if (_bindingsHolder != null) { binder.DisposeWith(_bindingsHolder); }
            });

            return binder ?? Disposable.Empty;
        }

        public IDisposable BindEventToCommandProperty(EventToCommandPropertyBindingDescription description)
        {
            EventToCommandPropertyBinder binder = null;
            
            ExecuteBindingAction(() =>
            {
               Throw.IfNull(description, "description");
               Throw.IfNull(description.SourceObject, nameof(description.SourceObject));
               Throw.IfNullOrEmpty(description.EventName, nameof(description.EventName));
               Throw.IfNull(description.DestinationObject, nameof(description.DestinationObject));
               Throw.IfNull(description.CommandPropertyInfo, nameof(description.CommandPropertyInfo));

               // Checked here as well as in the binder so a wrong property type fails before any
               // binder exists, leaving the return value as Disposable.Empty when the error is
               // swallowed.
               if (!typeof(ICommand).IsAssignableFrom(description.CommandPropertyInfo.PropertyType))
               {
                  throw new ArgumentException($"Property {description.CommandPropertyInfo.Name} from {description.CommandPropertyInfo.DeclaringType.Name} isn't of type IAsyncCommand or ICommand");
               }

               binder = new EventToCommandPropertyBinder(description.SourceObject, description.EventName, description.DestinationObject, description.CommandPropertyInfo);
               binder.Bind();
               
               if (_bindingsHolder != null) { binder.DisposeWith(_bindingsHolder); }
            });
            
            return binder ?? Disposable.Empty;
        }

        public IDisposable BindEventToAction(EventToActionBindingDescription description)
        {
            EventToActionBinder binder = null;
            
            ExecuteBindingAction(() =>
            {
               Throw.IfNull(description, "description");
               Throw.IfNull(description.SourceObject, nameof(description.SourceObject));
               Throw.IfNullOrEmpty(description.EventName, nameof(description.EventName));
               Throw.IfNull(description.Action, nameof(description.Action));

               binder = new EventToActionBinder(description.SourceObject, description.EventName, description.Action);
               binder.Bind();
               
               if (_bindingsHolder != null) { binder.DisposeWith(_bindingsHolder); }
            });
            
            return binder ?? Disposable.Empty;
        }

        public void RemoveBindingsRelatedTo(object boundObject)
        {
            ExecuteBindingAction(() =>
            {
               // The null check runs before the holder check, so a null object is reported even
               // when no holder is set.
               Throw.IfNull(boundObject, nameof(boundObject));
               
               // No holder means no tracked bindings, so there is nothing to unbind.
               if (_bindingsHolder == null) return;
               
               foreach (var bindObj in _bindingsHolder)
               {
                  // Entries that are not IBinding are skipped; each IBinding decides for itself
                  // whether boundObject concerns it.
                  var binding = bindObj as IBinding;
                  binding?.UnbindIfRelatedTo(boundObject);
               }
            }, "Error trying to remove bindings");
        }

        /// <summary>
        /// Shared error policy for all binding operations; the message only labels the log entry.
        /// </summary>
        private void ExecuteBindingAction(Action action, string errorMessage = "Error trying to perform binding")
        {
            try
            {
                // A null action is simply skipped.
                action?.Invoke();
            }
            catch (Exception ex)
            {
                Logger.Log($"{errorMessage}", ex);
                // The error tracker may be absent, in which case only the log entry remains.
                _diagnosticsTracker.GetErrorTracker()?.TrackError(ex);
                // Suppression needs both an injected configuration and the flag; either one
                // missing leads to the rethrow.
                if (ErrorConfiguration != null && ErrorConfiguration.SuppressBindingErrors)
                {
                    return;
                }

                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }
    }
}
