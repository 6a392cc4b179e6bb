/*
 * Holds a dependant's name and a date of birth that may be null.
 */
using System;

namespace Bellalin.Mobile.Models.Products
{
    public class Dependant
    {
        public String Name { get; set; }

        public DateTime? DateOfBirth { get; set; }
    }
}
