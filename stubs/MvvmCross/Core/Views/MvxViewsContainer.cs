// Stand-in for MvvmCross (not served here): the map from view model type to view type that setup fills.
using System;
using System.Collections.Generic;

namespace MvvmCross.Views
{
    public interface IMvxViewsContainer
    {
        void AddAll(IDictionary<Type, Type> viewModelViewLookup);

        void Add(Type viewModelType, Type viewType);

        Type GetViewType(Type viewModelType);
    }

    public class MvxViewsContainer : IMvxViewsContainer
    {
        private readonly Dictionary<Type, Type> _bindingMap = new Dictionary<Type, Type>();
        private readonly object _lock = new object();

        public void AddAll(IDictionary<Type, Type> viewModelViewLookup)
        {
            foreach (var pair in viewModelViewLookup)
                Add(pair.Key, pair.Value);
        }

        public void Add(Type viewModelType, Type viewType)
        {
            lock (_lock)
                _bindingMap[viewModelType] = viewType;
        }

        /// <summary>Throws KeyNotFoundException when no view is registered for the view model.</summary>
        public Type GetViewType(Type viewModelType)
        {
            lock (_lock)
            {
                if (viewModelType != null && _bindingMap.TryGetValue(viewModelType, out var viewType))
                    return viewType;
            }

            throw new KeyNotFoundException($"Could not find view for {viewModelType}");
        }
    }
}
