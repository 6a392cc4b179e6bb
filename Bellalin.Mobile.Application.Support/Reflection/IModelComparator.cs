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
        OnlyNonDefaultValues,
        /// <summary>
        /// Matches a published event against a template event by value; as with every type other
        /// than Full, properties the template leaves at their default are not compared.
        /// </summary>
        ValueEquality
    }
}
