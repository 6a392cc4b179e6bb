/*
 * Declares view model navigation: push, modal, root replacement, push-and-pop, back-to-or-new,
 * overlay and pop. NavigateTo, NavigateToRoot and NavigateToAndPop also have overloads that take a
 * view model name string. Every navigate method accepts an optional string dictionary of
 * parameters that defaults to null.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Mvx.Overlay;

namespace Bellalin.Mobile.ViewModels.Navigation
{
    public interface ISimpleNavigator
    {
        void NavigateTo<TViewModel>(IDictionary<string, string> parameters = null) where TViewModel : BaseViewModel;
        void NavigateTo(string viewModelName, IDictionary<string, string> parameters = null);

        /// <summary>
        /// animated defaults to true, so a modal animates unless the caller passes false.
        /// </summary>
        void NavigateToModal<TViewModel>(IDictionary<string, string> parameters = null, bool animated = true) where TViewModel : BaseViewModel;

        void NavigateToRoot<TViewModel>(IDictionary<string, string> parameters = null) where TViewModel : BaseViewModel;
        void NavigateToRoot(string viewModelName, IDictionary<string, string> parameters = null);

        void NavigateToAndPop<TViewModel>(IDictionary<string, string> parameters = null) where TViewModel : BaseViewModel;
        void NavigateToAndPop(string viewModelName, IDictionary<string, string> parameters = null);

        void NavigateBackToOrNew<TViewModel>(IDictionary<string, string> parameters = null) where TViewModel : BaseViewModel;

        /// <summary>
        /// Accepts only BaseOverlayViewModel types, unlike the other generic methods, which are
        /// constrained to BaseViewModel.
        /// </summary>
        void NavigateToOverlay<TOverlayViewModel>(IDictionary<string, string> parameters = null) where TOverlayViewModel : BaseOverlayViewModel;

        /// <summary>
        /// completionHandler defaults to null and animated defaults to true.
        /// </summary>
        void Pop(Action completionHandler = null, bool animated = true);
    }
}
