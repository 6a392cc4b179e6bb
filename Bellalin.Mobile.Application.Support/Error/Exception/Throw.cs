using System.Collections;
using System.Linq;

namespace Bellalin.Mobile.Application.Support.Error.Exception
{
    /// <summary>
    /// Argument guards: each throws when its check fails and returns quietly otherwise.
    /// </summary>
    public static class Throw
    {
        public static void IfNull(object argument, string argumentName = null)
        {
            if (argument == null)
            {
                throw new System.ArgumentNullException(argumentName);
            }
        }

        public static void IfNullOrEmpty(string argument, string argumentName = null)
        {
            IfNull(argument, argumentName);

            if (argument.Length == 0)
            {
                throw new System.ArgumentException("Value cannot be empty.", argumentName);
            }
        }

        public static void IfNullOrEmpty(IEnumerable argument, string argumentName = null)
        {
            IfNull(argument, argumentName);

            if (!argument.GetEnumerator().MoveNext())
            {
                throw new System.ArgumentException("Value cannot be empty.", argumentName);
            }
        }

        /// <summary>
        /// Throws when the collection is null or holds fewer than minimumCount items.
        /// </summary>
        public static void IfNullOrSmall(IEnumerable argument, int minimumCount, string argumentName = null)
        {
            IfNull(argument, argumentName);

            if (argument.Cast<object>().Count() < minimumCount)
            {
                throw new System.ArgumentException($"Value must hold at least {minimumCount} items.", argumentName);
            }
        }

        /// <summary>
        /// Throws when the collection is null or holds more than maximumCount items.
        /// </summary>
        public static void IfNullOrLarge(IEnumerable argument, int maximumCount, string argumentName = null)
        {
            IfNull(argument, argumentName);

            if (argument.Cast<object>().Count() > maximumCount)
            {
                throw new System.ArgumentException($"Value must hold at most {maximumCount} items.", argumentName);
            }
        }

        public static void IfAllAreNull(string message, params object[] arguments)
        {
            if (arguments == null || arguments.All(argument => argument == null))
            {
                throw new System.ArgumentException(message);
            }
        }

        public static void IfAnyAreNull(string message, params object[] arguments)
        {
            if (arguments == null || arguments.Any(argument => argument == null))
            {
                throw new System.ArgumentException(message);
            }
        }

        /// <summary>
        /// Throws InvalidCastException unless the argument is of the expected type; on success the
        /// argument is handed back already cast.
        /// </summary>
        public static void IfNotExpectedClassType<TExpected>(object argument, string argumentName, System.Type expectedType, out TExpected castArgument)
            where TExpected : class
        {
            IfNull(argument, argumentName);

            if (!expectedType.IsInstanceOfType(argument) || !(argument is TExpected typedArgument))
            {
                throw new System.InvalidCastException($"{argumentName} is {argument.GetType()}, expected {expectedType}.");
            }

            castArgument = typedArgument;
        }
    }
}
