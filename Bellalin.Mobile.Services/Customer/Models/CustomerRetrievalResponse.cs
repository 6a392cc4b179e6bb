using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Customer;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Customer.Models
{
    /// <summary>
    /// The customer retrieval response.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class CustomerRetrievalResponse
    {
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the firstname.
        /// </summary>
        /// <value>
        /// The first name.
        /// </value>
        [DataMember(Name = "Firstname")]
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the surname.
        /// </summary>
        /// <value>
        /// The surname.
        /// </value>
        [DataMember]
        public string Surname { get; set; }

        /// <summary>
        /// Gets or sets the email address.
        /// </summary>
        /// <value>
        /// The email address.
        /// </value>
        [DataMember(Name = "Email")]
        public string EmailAddress { get; set; }

        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        /// <value>
        /// The address.
        /// </value>
        [DataMember]
        public CustomerAddress Address { get; set; }

        /// <summary>
        /// Gets or sets the party identifier.
        /// </summary>
        /// <value>
        /// The party identifier.
        /// </value>
        [DataMember]
        public string PartyId { get; set; }

        /// <summary>
        /// Gets or sets the gender.
        /// </summary>
        /// <value>
        /// The gender.
        /// </value>
        [DataMember]
        public string Gender { get; set; }

        /// <summary>
        /// Gets or sets the date of birth.
        /// </summary>
        /// <value>
        /// The date of birth.
        /// </value>
        [DataMember]
        public string DateOfBirth { get; set; }

        /// <summary>
        /// Gets or sets the DPA level for the customer.
        /// </summary>
        /// <value>
        /// The customer dpa level.
        /// </value>
        [DataMember]
        public DpaLevel CustomerDPALevel { get; set; }

        /// <summary>
        /// Gets or sets the products.
        /// </summary>
        /// <value>
        /// The products.
        /// </value>
        [DataMember]
        public IList<JObject> Products { get; set; }

        /// <summary>
        /// Gets or sets the group accounts.
        /// </summary>
        /// <value>
        /// The group accounts.
        /// </value>
        [DataMember]
        public IList<JObject> GroupAccounts { get; set; }

        /// <summary>
        /// Gets or sets the valid eligibilities.
        /// </summary>
        /// <value>
        /// The valid eligibilities.
        /// </value>
        [DataMember]
        public IList<JObject> Eligibilities { get; set; }

        /// <summary>
        /// Gets or sets the value added services.
        /// </summary>
        /// <value>
        /// The value added services.
        /// </value>
        [DataMember]
        public IList<JObject> ValueAddedServices { get; set; }

        /// <summary>
        /// Gets or sets the platform accounts.
        /// </summary>
        /// <value>
        /// The platform accounts.
        /// </value>
        [DataMember]
        public JObject PlatformAccounts { get; set; }

        /// <summary>
        /// Gets or sets the workplace.
        /// </summary>
        /// <value>
        /// The workplace.
        /// </value>
        [DataMember]
        public IList<JObject> Workplace { get; set; }

        /// <summary>
        /// Gets or sets the customer flags.
        /// </summary>
        /// <value>
        /// The customer flags.
        /// </value>
        [DataMember]
        public Flags Flags { get; set; }

        /// <summary>
        /// Gets or sets the current UTC date time.
        /// </summary>
        /// <value>
        /// The current UTC date time.
        /// </value>
        [DataMember]
        public DateTime CurrentUtcDateTime { get; set; }
    }
}
