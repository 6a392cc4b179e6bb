/*
 * Decides whether two models are equal by reading each property through the injected type
 * inspector and comparing the values one by one. Properties whose type is under the
 * Bellalin.Mobile namespace, enums aside, are compared recursively as nested models. All other
 * properties go through AreEqual's null-aware Equals check. In Full mode every property must
 * match. In any other mode, properties holding a default value on the target are skipped, so the
 * target acts as a partial pattern. The comparison stops at the first mismatch.
 */
using System;
using System.Collections;
using System.Reflection;

namespace Bellalin.Mobile.Application.Support.Reflection
{
    public class ModelComparator : IModelComparator
    {
        private const string BellalinNamespacePrefix = "Bellalin.Mobile";

        private readonly ITypeInspector _typeInspector;

        public ModelComparator(
            ITypeInspector typeInspector)
        {
            _typeInspector = typeInspector;
        }

        public bool Compare<TModel>(TModel target, TModel toCompare,
            ModelComparisonType comparisonType = ModelComparisonType.Full) =>
            CompareInternal(target, toCompare, comparisonType);

        /// <summary>
        /// Returns false unless target's runtime type is exactly type and equals toCompare's type,
        /// so a subclass instance is never judged equal here.
        /// </summary>
        public bool Compare(Type type, object target, object toCompare, ModelComparisonType comparisonType = ModelComparisonType.Full)
        {
            var comparisonSuccessful = false;

            if (target.GetType().Equals(type) && target.GetType().Equals(toCompare.GetType()))
            {
                comparisonSuccessful = CompareInternal(target, toCompare, comparisonType);
            }

            return comparisonSuccessful;
        }

        /// <summary>
        /// Properties come from target's runtime type and are also read from toCompare, so
        /// toCompare must expose the same properties. Two nulls count as equal; a single null
        /// counts as unequal.
        /// </summary>
        private bool CompareInternal(object target, object toCompare, ModelComparisonType comparisonType)
        {
            var comparisonSuccessful = true;

            if (target != null && toCompare != null)
            {
                var properties = _typeInspector.GetProperties(target.GetType());
                foreach (var propertyInfo in properties)
                {
                    var targetObject = propertyInfo.GetValue(target);
                    var toCompareObject = propertyInfo.GetValue(toCompare);

                    if (propertyInfo.PropertyType.Namespace.StartsWith(BellalinNamespacePrefix) && !propertyInfo.PropertyType.IsEnum)
                    {
                        // Nested models are compared in the same mode and are never skipped as
                        // defaults, even in partial mode.
                        var isNestedPropertyEqual = CompareInternal(targetObject, toCompareObject, comparisonType);
                        if (!isNestedPropertyEqual)
                        {
                            comparisonSuccessful = false;
                            break;
                        }

                        continue;
                    }
                    
                    // Example in partial mode: target has Age 0 and Name null, while toCompare has
                    // Age 30 and a Name. Both properties are skipped and the models match, whereas
                    // Full mode fails on Age.
                    if(comparisonType == ModelComparisonType.Full || !IsDefaultValueForType(propertyInfo.PropertyType, targetObject))
                    {
                        var isPropertyEqual = AreEqual(propertyInfo.PropertyType, targetObject, toCompareObject);
                        if (!isPropertyEqual)
                        {
                            comparisonSuccessful = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                comparisonSuccessful = target == null && toCompare == null;
            }

            return comparisonSuccessful;
        }

        /// <summary>
        /// A default is the zero instance for a non-nullable value type, or null or an empty
        /// ICollection for a reference type. Nullable types are rejected with
        /// ModelComparisonException.
        /// </summary>
        private bool IsDefaultValueForType(Type type, object obj)
        {
            var isDefault = false;
            if (type.IsValueType && Nullable.GetUnderlyingType(type) == null)
            {
                isDefault = obj.Equals(Activator.CreateInstance(type));
            }
            else if (Nullable.GetUnderlyingType(type) != null)
            {
                throw new ModelComparisonException("OnlyNonDefaultValues comparison of Nullable types is not currently supported");
            }
            else
            {
                isDefault = (obj == null || (obj is ICollection && ((ICollection)obj).Count == 0));
            }

            return isDefault;
        }

        private bool AreEqual(Type type, object target, object toCompare)
        {
            var comparisonSuccessful = false;

            if ((type.IsValueType && Nullable.GetUnderlyingType(type) == null) || target != null)
            {
                // Reference types that do not override Equals, lists among them, compare by
                // reference here.
                comparisonSuccessful = target.Equals(toCompare);
            }
            else if (type.IsValueType && Nullable.GetUnderlyingType(type) != null)
            {
                comparisonSuccessful = object.Equals(target, toCompare);
            }
            else
            {
                // Reached only for a null reference-type target. An empty collection on the other
                // side counts as equal, so a null list matches an empty one.
                comparisonSuccessful = (toCompare == null || (toCompare is ICollection && ((ICollection)toCompare).Count == 0));
            }

            return comparisonSuccessful;
        }
    }

    public class ModelComparisonException : Exception
    {
        public ModelComparisonException(string message) : base(message) {}
    }
}
