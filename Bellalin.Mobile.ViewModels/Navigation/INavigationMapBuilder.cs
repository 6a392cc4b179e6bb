/*
 * Builds a type-to-type dictionary from two assemblies and a view base type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Bellalin.Mobile.ViewModels.Navigation
{
    public interface INavigationMapBuilder
    {
        IDictionary<Type, Type> Build(Assembly viewModelassembly, Assembly viewAssembly, Type viewBaseType);
    }
}
