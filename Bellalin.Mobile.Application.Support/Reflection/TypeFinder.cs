/*
 * Searches assemblies' defined types by reflection for four things: concrete implementers of an
 * interface, subclasses of a base type, types carrying an attribute, or a single type by simple
 * name. Each array overload runs the single-assembly version on every element and concatenates the
 * results in array order. The generic FindSubClassesOf overloads forward typeof of their type
 * argument. The Try methods return the first match in DefinedTypes order and report whether one
 * was found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Error.Exception;
 
namespace Bellalin.Mobile.Application.Support.Reflection
{
    public class TypeFinder
        : ITypeFinder
    {
        /// <inheritdoc />
        public IList<Type> FindImplementationsOf<TAbstraction>(Assembly[] assemblies)
            where TAbstraction : class
        {
            Throw.IfNull(assemblies, "assemblies");

            // Every array element goes through the single-assembly overload, so its null check
            // applies to each element as well.
            return assemblies.SelectMany(assembly => this.FindImplementationsOf<TAbstraction>(assembly))
                .ToList();
        }

        /// <inheritdoc />
        public IList<Type> FindImplementationsOf<TAbstraction>(Assembly assembly)
            where TAbstraction : class
        {
            Throw.IfNull(assembly, "assembly");

            // Only interfaces appear in ImplementedInterfaces, so a class passed as TAbstraction
            // matches nothing. Interfaces and abstract classes that implement TAbstraction are
            // then dropped.
            return assembly.DefinedTypes.Where(typ => typ.ImplementedInterfaces.Contains(typeof(TAbstraction)))
                .Where(typ => !typ.IsInterface && !typ.IsAbstract)
                .Select(typ => typ.AsType())
                .ToList();
        }

        /// <inheritdoc />
        public IList<Type> FindSubClassesOf(Type superType, Assembly assembly)
        {
            Throw.IfNull(superType, "superType");
            Throw.IfNull(assembly, "assembly");

            // IsSubclassOf follows class inheritance strictly. superType itself and types that
            // merely implement it as an interface are excluded, while abstract subclasses are
            // kept.
            return assembly.DefinedTypes
                .Where(subtyp => subtyp.IsSubclassOf(superType))
                .Select(subtyp => subtyp.AsType())
                .ToList();
        }

        /// <inheritdoc />
        public IList<Type> FindSubClassesOf(Type superType, Assembly[] assemblies)
        {
            Throw.IfNull(superType, "superType");
            Throw.IfNull(assemblies, "assemblies");

            // The superType check above runs once; the assemblies are then checked one by one in
            // the single-assembly overload.
            return assemblies.SelectMany(assembly => FindSubClassesOf(superType, assembly))
                .ToList();
        }

        /// <inheritdoc />
        public IList<Type> FindSubClassesOf<TSuperType>(Assembly[] assemblies)
            where TSuperType : class
        {
            // typeof never yields null, so only the assemblies check in the Type-based overload
            // can fail here.
            return FindSubClassesOf(typeof (TSuperType), assemblies);
        }

        /// <inheritdoc />
        public IList<Type> FindSubClassesOf<TSuperType>(Assembly assembly)
            where TSuperType : class
        {
            return FindSubClassesOf(typeof (TSuperType), assembly);
        }

        /// <inheritdoc />
        public IList<Type> FindTypesWithAttribute<TAttribute>(Assembly[] assemblies, Func<TAttribute, bool> predicate = null)
            where TAttribute : Attribute
        {
            Throw.IfNull(assemblies, "assemblies");

            // The optional predicate is passed unchanged to every per-assembly search.
            return assemblies.SelectMany(assembly => this.FindTypesWithAttribute(assembly, predicate))
                .ToList();
        }

        /// <inheritdoc />
        public IList<Type> FindTypesWithAttribute<TAttribute>(Assembly assembly, Func<TAttribute, bool> predicate = null)
            where TAttribute : Attribute
        {
            Throw.IfNull(assembly, "assembly");

            IList<Type> foundTypes = null;
            IList<Type> filtered = null;

            // Every type carrying TAttribute is gathered first; the predicate, if any, filters
            // this list afterwards.
            foundTypes = assembly.DefinedTypes.Where(typ => typ.IsDefined(typeof(TAttribute)))
                .Select(typ => typ.AsType())
                .ToList();

            if (predicate != null)
            {
                // When the attribute is declared more than once on a type, the predicate only sees
                // the first one GetCustomAttributes returns.
                filtered = foundTypes.Where(typ => predicate(typ.GetTypeInfo().GetCustomAttributes<TAttribute>().First()))
                    .ToList();
            }

            // Without a predicate, the unfiltered list is returned.
            return filtered ?? foundTypes;
        }

        /// <inheritdoc />
        public bool TryFindClassWithName(string name, Assembly assembly, out Type type)
        {
            Throw.IfNullOrEmpty(name, "name");
            Throw.IfNull(assembly, "assembly");

            // Matches the simple Name without its namespace, and does not require a class.
            // Same-named types in different namespaces resolve to whichever DefinedTypes lists
            // first, and generic types need their arity suffix, e.g. List`1.
            type = assembly.DefinedTypes.Where(typ => typ.Name == name)
                .FirstOrDefault();

            return type != null;
        }

        /// <inheritdoc />
        public bool TryFindSubClassOfWithName<TSuperType>(string name, Assembly assembly, out Type type)
        {
            Throw.IfNullOrEmpty(name, "name");
            Throw.IfNull(assembly, "assembly");

            // Same name rule as TryFindClassWithName, plus a strict subclass test against
            // TSuperType.
            type = assembly.DefinedTypes.Where(subtyp => subtyp.Name == name && subtyp.IsSubclassOf(typeof (TSuperType)))
                .FirstOrDefault();

            return type != null;
        }

        /// <inheritdoc />
        public bool TryFindSubClassOfWithName(Type superType, string name, Assembly assembly, out Type type)
        {
            Throw.IfNullOrEmpty(name, "name");
            Throw.IfNull(superType, "superType");
            Throw.IfNull(assembly, "assembly");

            // Same as the generic version, but with the base type passed at run time.
            type = assembly.DefinedTypes.Where(subtyp => subtyp.Name == name && subtyp.IsSubclassOf(superType))
                .FirstOrDefault();

            return type != null;
        }
    }
}
