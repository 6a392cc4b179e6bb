using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.Application.Support.Pattern
{
    /// <summary>
    /// Weak PIN checks over single-digit sequences.
    /// </summary>
    public static class PatternMatcher
    {
        private const int IdenticalLimit = 3;

        /// <summary>
        /// Checks whether the specified numbers contains three or more consecutive numbers
        /// </summary>
        /// <param name="numbers">The sequence of numbers to check</param>
        /// <returns>True if the sequence of numbers contains three or more consecutive numbers, False otherwise</returns>
        public static bool ContainsThreeOrMoreConsecutiveNumbers(string numbers)
        {
            // Each character must be a digit 0-9; any other character makes int.Parse throw
            // FormatException, and a null string throws.
            return ContainsThreeOrMoreConsecutiveNumbers(numbers.ToCharArray().Select(c => int.Parse(c.ToString())));
        }

        /// <summary>
        /// Checks whether the specified numbers contains three or more consecutive numbers
        /// </summary>
        /// <param name="numbers">The sequence of numbers to check</param>
        /// <returns>True if the sequence of numbers contains three or more consecutive numbers, False otherwise</returns>
        public static bool ContainsThreeOrMoreConsecutiveNumbers(IEnumerable<int> numbers)
        {
            bool match = false;
            var numberArray = numbers.ToArray(); //avoid multiple enumeration

            // Windows of three: "1234" checks 123 and 234; sequences shorter than three always
            // give false.
            for (int i = 0; i <= numberArray.Length - IdenticalLimit; i++)
            {
                var digit = numberArray[i];
                match |= numberArray[i + 1] == (digit + 1) && numberArray[i + 2] == (digit + 2);
                // Descending runs count too, e.g. 9,8,7; no wrap-around, so 9,0,1 does not match.
                match |= numberArray[i + 1] == (digit - 1) && numberArray[i + 2] == (digit - 2);
            }

            return match;
        }

        /// <summary>
        /// Checks whether the specified numbers contains three or more identical numbers
        /// </summary>
        /// <param name="numbers">The sequence of numbers to check</param>
        /// <returns>True if the sequence of numbers contains three or more identical numbers, False otherwise</returns>
        public static bool ContainsThreeOrMoreIdenticalNumbers(string numbers)
        {
            // Same digit-only requirement as above.
            return ContainsThreeOrMoreIdenticalNumbers(numbers.ToCharArray().Select(c => int.Parse(c.ToString())));
        }

        /// <summary>
        /// Checks whether the specified numbers contains three or more identical numbers
        /// </summary>
        /// <param name="numbers">The sequence of numbers to check</param>
        /// <returns>True if the sequence of numbers contains three or more identical numbers, False otherwise</returns>
        public static bool ContainsThreeOrMoreIdenticalNumbers(IEnumerable<int> numbers)
        {
            bool match = false;

            // Counts occurrences anywhere, not adjacent runs: 1,2,1,3,1 matches because 1 appears
            // three times.
            foreach (var group in numbers.GroupBy(d => d))
            {
                if (group.Count() >= IdenticalLimit)
                {
                    match = true;
                    break;
                }
            }

            return match;
        }
    }
}
