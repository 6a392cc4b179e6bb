/*
 * Maps a view model to an MvxFragment for hub navigation. The lookup can start from a view model
 * type, which the lazy constructor instantiates, or from an existing view model instance. The view
 * type comes from the navigation map. If the view model's own type isn't mapped, the factory tries
 * the first subclass of that type found in the app core assembly. The fragment is created by
 * closing the generic CreateFragment<T> over the view type through reflection. The original view
 * model instance, the navigation parameters and a new binding context are then attached. Any
 * exception inside that process becomes a false result with a null fragment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Droid.Reflection;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Navigation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views.Fragments;

namespace Bellalin.Mobile.Views.Droid.Mvx.BottomNavigation
{
    /// <summary>
    /// <see cref="IMvxFragmentFactory"/> overrides that contains different logic in terms of how to
    /// load appropriate Fragment based on received ViewModel type in <see cref="TryCreateFragment"/>
    /// to support nested/hybrid navigation.
    /// </summary>
    public class MvxFragmentFactory : IMvxFragmentFactory
    {
        private readonly DroidAssemblyLoader _assemblyLoader = new DroidAssemblyLoader();
        private readonly TypeFinder _typeFinder = new TypeFinder();
        private readonly ILazyConstructor _lazyConstructor;
        private readonly INavigationMap _navigationMap;

        public MvxFragmentFactory(ILazyConstructor lazyConstructor, INavigationMap navigationMap)
        {
            _lazyConstructor = lazyConstructor;
            _navigationMap = navigationMap;
        }


        /// <summary>
        /// Must stay public, static and named CreateFragment. It is found by name through
        /// GetMethod, and adding an overload would make that lookup ambiguous and throw, which is
        /// caught and turns every creation into a failure.
        /// </summary>
        public static MvxFragment CreateFragment<T>()
            where T : MvxFragment, new()
        {
            return new T();
        }


        /// <summary>
        /// The view model is constructed outside the try block. An exception from the lazy
        /// constructor, or from the cast to BaseViewModel, reaches the caller instead of turning
        /// into false.
        /// </summary>
        public bool TryCreateFragment(Type viewModelType, out MvxFragment fragment, IDictionary<string, string> parameters = null)
        {
            var viewModel = (BaseViewModel)_lazyConstructor.Construct(viewModelType);
            fragment = null;

            return TryCreateFragment(viewModel, out fragment, parameters);
        }


        public bool TryCreateFragment(BaseViewModel viewModel, out MvxFragment fragment, IDictionary<string, string> parameters = null)
        {
            try
            {
                Type argumentType = viewModel.GetType();
                var method = typeof(MvxFragmentFactory).GetMethod("CreateFragment");

                // Try the view model's own runtime type against the navigation map first.
                bool viewWasFound = TryGetViewTypeFromViewModel(argumentType, out Type viewType);

                // Pass extended view model if argument view model type is not registered by navigation map
                if (!viewWasFound)
                {
                    // Only the view type comes from the subclass. The fragment still receives the
                    // original instance, so a mapped subclass view is bound to a base view model.
                    // If no subclass exists, the type becomes null and the second lookup decides
                    // the outcome.
                    argumentType = GetExtendedViewModelType(argumentType);
                    viewWasFound = TryGetViewTypeFromViewModel(argumentType, out viewType);
                }

                if (viewWasFound)
                {
                    // Fails if the view type does not derive from MvxFragment or lacks a public
                    // parameterless constructor. The exception lands in the catch, and the method
                    // returns false.
                    MethodInfo generic = method.MakeGenericMethod(viewType);
                    fragment = generic.Invoke(this, null) as MvxFragment;
                    // The parameters replace any earlier NavigationData, including with null. A
                    // reused view model therefore loses previous parameters when none are passed.
                    viewModel.NavigationData = parameters;
                    fragment.ViewModel = viewModel;
                    fragment.BindingContext = new MvxBindingContext(viewModel);
                }
                else
                {
                    fragment = null;
                }
            }

            // No views are found
            catch
            {
                fragment = null;
            }

            // The fragment is non-null only when every step succeeded, so this result and the out
            // value always agree.
            return fragment != null;
        }


        /// <summary>
        /// Any exception from the navigation map, such as an unmapped type, is treated as "no
        /// view".
        /// </summary>
        private bool TryGetViewTypeFromViewModel(Type vmType, out Type viewType)
        {
            try
            {
                viewType = _navigationMap.GetViewForViewModel(vmType);
            }
            catch
            {
                viewType = null;

                return false;
            }

            return true;
        }


        /// <summary>
        /// The app core assembly is loaded on every call. When several subclasses exist, the first
        /// one TypeFinder yields is used.
        /// </summary>
        private Type GetExtendedViewModelType(Type viewModelType)
        {
            Assembly appCoreAssembly = _assemblyLoader.LoadAppCoreProject();

            return _typeFinder.FindSubClassesOf(viewModelType, appCoreAssembly).FirstOrDefault();
        }
    }
}
