/*
 * Applies element changes (update, insert and remove) to an ElementBasedAdapter by sending each
 * one through IMainThreadComponent.RunOnMainThread. Callers can therefore ask for list changes
 * from any thread, while the adapter itself is touched only inside the action given to the
 * main-thread component.
 */
using Android.OS;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Components.Threading;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.List;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List {
    public class ListBasedElementUpdater : IListBasedElementUpdater {
        private readonly IMainThreadComponent _mainThreadComponent;
        private readonly ElementBasedAdapter _elementBasedAdapter;

        public ListBasedElementUpdater(
            IMainThreadComponent mainThreadComponent,
            ElementBasedAdapter elementBasedAdapter
        ) {
            _mainThreadComponent = mainThreadComponent;
            _elementBasedAdapter = elementBasedAdapter;
        }

        /// <summary>
        /// The lambda captures viewModel, so the adapter receives the same instance when the action
        /// runs.
        /// </summary>
        public void Update(ElementViewModel viewModel) =>
            _mainThreadComponent.RunOnMainThread(() => _elementBasedAdapter.UpdateElement(viewModel));

        /// <summary>
        /// The index is captured at the time of the call. If other changes run before this action,
        /// the position may refer to a shifted list.
        /// </summary>
        public void Insert(ElementViewModel viewModel, int index) =>
            _mainThreadComponent.RunOnMainThread(() => _elementBasedAdapter.InsertElement(viewModel, index));

        /// <summary>
        /// The adapter is given the view model instance itself, not a position, and uses it to
        /// remove the element.
        /// </summary>
        public void Remove(ElementViewModel viewModel) =>
            _mainThreadComponent.RunOnMainThread(() => _elementBasedAdapter.RemoveElement(viewModel));
    }
}
