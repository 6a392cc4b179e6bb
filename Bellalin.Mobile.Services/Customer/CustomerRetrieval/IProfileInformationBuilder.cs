/*
 * Declares a step-by-step builder: each Set method takes one part of the profile, and Build
 * returns the assembled ProfileInfo.
 */
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Services.Customer.Models;

namespace Bellalin.Mobile.Services.Customer.CustomerRetrieval
{
    /// <summary>
    /// Builds the customer's profile information field by field.
    /// </summary>
    public interface IProfileInformationBuilder
    {
        void SetAddress(CustomerAddress customerAddress);

        void SetDateOfBirth(string dateOfBirth);

        /// <summary>
        /// Title, first name and surname are supplied together in one call.
        /// </summary>
        void SetName(string title, string firstName, string surname);

        void SetGender(string gender);

        void SetEmailAddress(string emailAddress);

        /// <summary>
        /// Returns the result of the parts set so far.
        /// </summary>
        ProfileInfo Build();
    }
}
