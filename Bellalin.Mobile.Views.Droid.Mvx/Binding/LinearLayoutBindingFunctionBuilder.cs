/*
 * Fills a LinearLayout with one child view per element of an ObservableList of ElementViewModel
 * and keeps the children in step with later list changes. CreateBindingFunctions accepts only a
 * property declared exactly as that list type. Its deferred binding passes each new list value to
 * BindToList. BindToList detaches the handler stored for that layout, rebuilds the children, and
 * subscribes to CollectionChanged. CreateView builds each child from the element together with its
 * previous and next neighbours. The _subscriptions table, shared across calls, lets each layout
 * follow only the list it was bound to most recently.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using Acr.Collections;
using Android.Content;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.Presentation.Droid.Elements.Details;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    public class LinearLayoutBindingFunctionBuilder : IBindingFunctionBuilder<LinearLayout>
    {
        private readonly IExpressionInspector _expressionInspector;
        private readonly ElementDetailsViewFactory _viewFactory;
        /// <summary>
        /// Maps each layout to the action that unsubscribes its current handler. The keys are weak,
        /// so an entry does not keep its layout alive.
        /// </summary>
        private readonly ConditionalWeakTable<LinearLayout, Action> _subscriptions = new ConditionalWeakTable<LinearLayout, Action>();

        public LinearLayoutBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
            _viewFactory = new ElementDetailsViewFactory(true);
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<LinearLayout, TBindTo> request) where TBindTo : class
        {
            var bindingCreators = new List<Func<IBinder, IDisposable>>();

            // A null expression gives a null PropertyInfo here, which then fails the type check
            // and throws.
            PropertyInfo bindToPropertyInfo = request.BindToExpression == null ? null : _expressionInspector.GetPropertyInfo(request.BindToExpression);
            // Exact type match only, so a property typed as another list or collection interface
            // is rejected.
            if (bindToPropertyInfo?.PropertyType == typeof(ObservableList<ElementViewModel>))
            {
                bindingCreators.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        // A null value or a value that is not this list type leaves the layout and
                        // its subscription as they are.
                        if (vm is ObservableList<ElementViewModel> elements)
                        {
                            BindToList(request.UIControl, elements);
                        }
                    }
                }));
            }
            else
            {
                throw new BindingException("Cannot determine how to bind LinearLayout to " + request.BindTo.GetType().Name);
            }

            return bindingCreators;
        }

        private void BindToList(LinearLayout linearLayout, ObservableList<ElementViewModel> elements)
        {
            // The old handler must be detached first, otherwise changes to a previously bound list
            // would still insert and remove views here. The entry is removed because
            // ConditionalWeakTable.Add throws when the key is already present.
            if (_subscriptions.TryGetValue(linearLayout, out Action unsubscribe))
            {
                unsubscribe();
                _subscriptions.Remove(linearLayout);
            }
            linearLayout.RemoveAllViews();
            Context context = linearLayout.Context;

            // The initial build adds children in list order, so child index i always shows element
            // i.
            for (int index = 0; index < elements.Count; index++)
            {
                var elementView = CreateView(index, elements, context);
                linearLayout.AddView(elementView);
            }

            // The handler is removed when this layout is bound again, so only the current list
            // edits this layout.
            System.Collections.Specialized.NotifyCollectionChangedEventHandler handler = (sender, args) =>
            {
                switch (args.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        // This creates a view only for the element at NewStartingIndex and inserts
                        // it at that position.
                        var newView = CreateView(args.NewStartingIndex, elements, context);
                        linearLayout.AddView(newView, args.NewStartingIndex);
                        break;
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                        linearLayout.RemoveViewAt(args.OldStartingIndex);
                        break;
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                        // The replacement is built before the old child is removed, so it goes
                        // back into the same slot. For example, replacing element 2 removes child
                        // 2 and inserts the new view at 2.
                        var replacementView = CreateView(args.OldStartingIndex, elements, context);
                        linearLayout.RemoveViewAt(args.OldStartingIndex);
                        linearLayout.AddView(replacementView, args.OldStartingIndex);
                        break;
                    // Move and Reset rebuild every child from the list.
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                        linearLayout.RemoveAllViews();
                        for (int position = 0; position < elements.Count; position++)
                        {
                            linearLayout.AddView(CreateView(position, elements, context));
                        }
                        break;
                    // Any action value not listed above throws instead of leaving the layout out
                    // of step with the list.
                    default: throw new NotSupportedException($"Modification \"{args.Action}\" not supported.");
                }
            };
            elements.CollectionChanged += handler;
            // The stored action captures this exact handler and list, so the next BindToList for
            // this layout can unsubscribe it.
            _subscriptions.Add(linearLayout, () => elements.CollectionChanged -= handler);
        }

        /// <summary>
        /// Wraps the element with its neighbours before handing it to the factory. In a three-item
        /// list, index 0 gets null as previous and element 1 as next, and index 2 gets element 1 as
        /// previous and null as next.
        /// </summary>
        private Android.Views.View CreateView(int index, IReadOnlyList<ElementViewModel> elements, Context context)
        {
            var currentElement = elements[index];
            ElementViewModel previousElement = index > 0 ? elements[index - 1] : null;
            ElementViewModel nextElement = index < elements.Count - 1 ? elements[index + 1] : null;
            var contextualElement = new ElementViewModelWithPositionContext(currentElement, previousElement, nextElement);
            return _viewFactory.CreateView(contextualElement, context);
        }
    }
}
