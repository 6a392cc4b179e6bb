/*
 * Orders display data so that a higher Tier comes first, with a higher TierScore breaking ties
 * between equal tiers.
 */
using System;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public class DisplayDataPriority : IComparable<DisplayDataPriority>
    {
        public const int Highest = 1000;
        public const int High = 750;
        public const int Medium = 500;
        public const int Low = 250;
        public const int Lowest = 0;
        public const int Default = Medium;

        public int Tier { get; set; }

        public int TierScore { get; set; }

        /// <summary>
        /// Returns the reverse of numeric order, so sorting is descending: Tier 1000 against 500
        /// returns -1, putting the 1000 item earlier. Equal tiers fall through to TierScore, and a
        /// null other returns 1.
        /// </summary>
        public int CompareTo(DisplayDataPriority other)
        {
            if (other == null)
            {
                return 1;
            }

            if (Tier > other.Tier)
            {
                return -1;
            }

            if (Tier < other.Tier)
            {
                return 1;
            }

            if (TierScore > other.TierScore)
            {
                return -1;
            }

            if (TierScore < other.TierScore)
            {
                return 1;
            }

            return 0;
        }
    }
}
