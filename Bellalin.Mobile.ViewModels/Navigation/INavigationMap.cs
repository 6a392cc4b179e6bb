/*
 * Declares a two-way type map between views and view models that is loaded through SetMap; a
 * single view may map to several view models.
 */
using System;
using System.Collections.Generic;

namespace Bellalin.Mobile.ViewModels.Navigation
{
    public interface INavigationMap
    {
        void SetMap(IDictionary<Type, Type> map);
        Type GetViewForViewModel(Type viewModelType);
        Type GetViewModelForView(Type viewType);
        IList<Type> GetViewModelsForView(Type viewType);
    }
}
