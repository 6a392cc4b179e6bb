/*
 * Formats an Address as text in three, two or one lines for product cards. Each method uses City
 * when it has non-whitespace content, falls back to Town otherwise, and always ends with the
 * postcode. Only the three- and two-line forms include AddressLine1.
 */
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models;
using System;

namespace Bellalin.Mobile.ViewModels.Support.Products.Cards.Converters.ValueConverter
{
    public static class AddressValueConverter
    {
        public static string ThreeLineAddress(Address address)
        {
            string threeLineAddress = address.AddressLine1;

            if (address.City.IsNotNullOrWhitespace())
            {
                threeLineAddress += Environment.NewLine + address.City;
            }
            else if (address.Town.IsNotNullOrWhitespace())
            {
                threeLineAddress += Environment.NewLine + address.Town;
            }

            threeLineAddress += Environment.NewLine + address.Postcode;

            return threeLineAddress;
        }

        /// <summary>
        /// The locality and the postcode share the second line, separated by a space. With no City
        /// or Town, the postcode starts that line alone, so the result is always two lines.
        /// </summary>
        public static string TwoLineAddress(Address address)
        {
            string twoLineAddress = address.AddressLine1;

            if (address.City.IsNotNullOrWhitespace())
            {
                twoLineAddress += Environment.NewLine + address.City + " ";
            }
            else if (address.Town.IsNotNullOrWhitespace())
            {
                twoLineAddress += Environment.NewLine + address.Town + " ";
            }
            else
            {
                twoLineAddress += Environment.NewLine;
            }

            twoLineAddress += address.Postcode;

            return twoLineAddress;
        }

        /// <summary>
        /// Leaves out AddressLine1. City "Leeds" with postcode "LS1" returns "Leeds LS1", and blank
        /// City and Town return just the postcode.
        /// </summary>
        public static string OneLineAddress(Address address)
        {
            string oneLineAddress = string.Empty;

            if (address.City.IsNotNullOrWhitespace())
            {
                oneLineAddress += address.City + " ";
            }
            else if (address.Town.IsNotNullOrWhitespace())
            {
                oneLineAddress += address.Town + " ";
            }

            oneLineAddress += address.Postcode;

            return oneLineAddress;
        }
    }
}
