using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Support.Details
{
    /// <summary>
    /// Class that holds product details in first and second title and value format.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class ProductDisplayDataItem
    {
        /// <summary>
        /// First title of the item.
        /// </summary>
        public string TitleOne { get; }

        /// <summary>
        /// Second title of the item.
        /// </summary>
        public string TitleTwo { get; }

        /// <summary>
        /// First value of the item.
        /// </summary>
        public string ValueOne { get; }

        /// <summary>
        /// Second value of the item.
        /// </summary>
        public string ValueTwo { get; }

        /// <summary>
        /// Constructor of the class that takes first and second title and value.
        /// </summary>
        /// <param name="titleOne">First title of the item</param>
        /// <param name="valueOne">First value of the item</param>
        /// <param name="titleTwo">Second title of the item</param>
        /// <param name="valueTwo">Second value of the item</param>
        public ProductDisplayDataItem(string titleOne, string valueOne, string titleTwo = null, string valueTwo = null)
        {
            // Properties are read-only, so an item cannot change after it is built. The second
            // title and value default to null for items that have only one title and value.
            TitleOne = titleOne;
            TitleTwo = titleTwo;
            ValueOne = valueOne;
            ValueTwo = valueTwo;
        }
    }
}
