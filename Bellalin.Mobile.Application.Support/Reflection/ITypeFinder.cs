/*
 * Contract for scanning assemblies for types: implementations of an abstraction, subclasses of a
 * supertype, types carrying an attribute, and lookups by name. Most searches come as both
 * single-assembly and assembly-array overloads, and subclass searches can also take the supertype
 * as a Type value rather than a generic argument.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Bellalin.Mobile.Application.Support.Reflection
{
    public interface ITypeFinder
    {
        IList<Type> FindImplementationsOf<TAbstraction>(Assembly[] assemblies) where TAbstraction : class;
        IList<Type> FindImplementationsOf<TAbstraction>(Assembly assembly) where TAbstraction : class;
        IList<Type> FindSubClassesOf<TSuperType>(Assembly assembly) where TSuperType : class;
        IList<Type> FindSubClassesOf<TSuperType>(Assembly[] assemblies) where TSuperType : class;
        IList<Type> FindSubClassesOf(Type superType, Assembly assembly);
        IList<Type> FindSubClassesOf(Type superType, Assembly[] assemblies);

        /// <summary>
        /// The optional predicate receives attribute instances of type TAttribute and defaults to
        /// null.
        /// </summary>
        IList<Type> FindTypesWithAttribute<TAttribute>(Assembly[] assemblies, Func<TAttribute, bool> predicate = null)
            where TAttribute : Attribute;

        IList<Type> FindTypesWithAttribute<TAttribute>(Assembly assembly, Func<TAttribute, bool> predicate = null)
            where TAttribute : Attribute;

        /// <summary>
        /// Try-pattern lookups: the bool reports whether a match was found, and the out parameter
        /// carries it.
        /// </summary>
        bool TryFindClassWithName(string name, Assembly assembly, out Type type);
        bool TryFindSubClassOfWithName<TSuperType>(string name, Assembly assembly, out Type type);
        bool TryFindSubClassOfWithName(Type superType, string name, Assembly assembly, out Type type);
    }
}
