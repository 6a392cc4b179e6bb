/*
 * Holds a dictionary from view model type to view type, supplied through SetMap, and answers
 * lookups in both directions. Every lookup first rejects a null argument. It then throws
 * NavigationException when the map is null or empty, so SetMap must be given a non-empty
 * dictionary before any query. The forward lookup is a direct key fetch, while the reverse lookups
 * scan every entry by value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.ViewModels.Navigation
{
    public class NavigationMap : INavigationMap
    {
        /// <summary>
        /// SetMap assigns the caller's dictionary reference directly, so later changes made through
        /// that reference are seen by lookups.
        /// </summary>
        private IDictionary<Type, Type> _navigationMap;
        public void SetMap(IDictionary<Type, Type> map) => _navigationMap = map;

        public Type GetViewForViewModel(Type viewModelType)
        {
            Throw.IfNull(viewModelType, nameof(viewModelType));

            if (_navigationMap == null || !_navigationMap.Any())
            {
                throw new NavigationException($"Navigation map has not been set, did you forget to call SetMap from Setup?");
            }

            if (!_navigationMap.TryGetValue(viewModelType, out var viewType))
            {
                throw new NavigationException($"Navigation map does not contain a mapping for: {viewModelType}");
            }

            return viewType;
        }

        public Type GetViewModelForView(Type viewType)
        {
            Throw.IfNull(viewType, nameof(viewType));

            if (_navigationMap == null || !_navigationMap.Any())
            {
                throw new NavigationException($"Navigation map has not been set, did you forget to call SetMap from Setup?");
            }

            // When nothing matches, FirstOrDefault yields a default pair whose Key is null, which
            // triggers the exception below. If several view models map to this view, whichever
            // entry the dictionary enumerates first wins.
            var viewModel = _navigationMap.FirstOrDefault(kv => kv.Value == viewType).Key;

            if (viewModel == null)
            {
                throw new NavigationException($"Cannot find view model for {viewType.Name}");
            }

            return viewModel;
        }

        public IList<Type> GetViewModelsForView(Type viewType)
        {
            Throw.IfNull(viewType, nameof(viewType));

            if (_navigationMap == null || !_navigationMap.Any())
            {
                throw new NavigationException($"Navigation map has not been set, did you forget to call SetMap from Setup?");
            }

            return _navigationMap
                .Where(kv => kv.Value == viewType)
                .Select(kv => kv.Key)
                .ToList();
        }
    }
}
