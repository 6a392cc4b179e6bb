using System;

namespace Bellalin.Mobile.Application.Support.Reflection
{
    public interface IModelComparator
    {
        /// <summary>
        /// OnlyNonDefaultValues limits the comparison to properties that are not set to their
        /// default.
        /// </summary>
        bool Compare<TModel>(TModel target, TModel toCompare, ModelComparisonType comparisonType = ModelComparisonType.Full);
        bool Compare(Type type, object target, object toCompare, ModelComparisonType comparisonType = ModelComparisonType.Full);
    }

    public enum ModelComparisonType
    {
        Full,
        /// <summary>
        /// Compares only properties that are not at their default value.
        /// </summary>
        OnlyNonDefaultValues
    }
}
