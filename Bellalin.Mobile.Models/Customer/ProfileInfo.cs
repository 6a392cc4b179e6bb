/*
 * Holds a name, email, address and gender, plus a nullable date of birth that may be unknown.
 */
using System;

namespace Bellalin.Mobile.Models.Customer
{
    public class ProfileInfo
    {
        public PersonName Name { get; set; }
        public string Email { get; set; }
        public Address Address { get; set; }
        public Gender Gender { get; set; }
        public DateTime? DateOfBirth { get; set; }
    }
}
