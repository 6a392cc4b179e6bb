/*
 * Builds the view model to view map by reflection. Each BaseViewModel subclass found in one
 * assembly is paired with the type in the other assembly whose name is the view model name cut
 * before its last "Model". The pairing is kept only if that view derives from a closed form of the
 * given open generic base type and the first type argument is that view model. View models with no
 * matching view are left out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.ViewModels.Mvx;

namespace Bellalin.Mobile.ViewModels.Navigation
{
    public class NavigationMapBuilder : INavigationMapBuilder
    {
        private const string ViewModelSuffix = "Model";

        private readonly ITypeFinder _typeFinder;

        public NavigationMapBuilder(ITypeFinder typeFinder)
        {
            _typeFinder = typeFinder;
        }

        public IDictionary<Type, Type> Build(Assembly viewModelassembly, Assembly viewAssembly, Type viewBaseType)
        {
            if (!viewBaseType.ContainsGenericParameters)
            {
                throw new ArgumentException($"A view base type of {viewBaseType} is invalid as it doesn't represent an open generic type.");
            }

            var navigationMap = new Dictionary<Type, Type>();

            var viewModels = _typeFinder.FindSubClassesOf<BaseViewModel>(viewModelassembly);

            foreach (var viewModel in viewModels)
            {
                // For example, LoginViewModel yields LoginView. A name with no "Model" makes
                // LastIndexOf return -1, and Substring then throws.
                var expectedViewName = viewModel.Name.Substring(0, viewModel.Name.LastIndexOf(ViewModelSuffix));

                var viewType = viewAssembly.DefinedTypes.Where(typ => typ.Name == expectedViewName).FirstOrDefault();

                if (viewType != null)
                {
                    if (CanViewBeUsedForViewModel(viewType, viewBaseType, viewModel))
                    {
                        navigationMap.Add(viewModel, viewType);
                    }
                }
            }
            return navigationMap;
        }

        private bool CanViewBeUsedForViewModel(Type viewType, Type viewBaseType, Type expectedViewModel)
        {
            var isMatch = false;

            // Climbs from the direct base class and stops at the first generic ancestor built from
            // the base type, so only that ancestor's first type argument decides the match.
            for (var type = viewType.BaseType; type != null; type = type.BaseType)
            {
                if (type.IsGenericType && viewBaseType.IsAssignableFrom(type.GetGenericTypeDefinition()))
                {
                    isMatch = type.GetGenericArguments()[0] == expectedViewModel;
                    break;
                }
            }

            return isMatch;
        }
    }
}
