/*
 * Gathers a customer's party id, profile, data-protection level, products, group accounts,
 * eligibilities, services, platform accounts, workplace entries and flags into one object. It also
 * carries a UTC date-time value.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Models.PlatformAccount;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Models.Customer
{
    public class Customer
    {
        public string PartyId { get; set; }

        public ProfileInfo Profile { get; set; }

        public DpaLevel CustomerDpaLevel { get; set; }

        public IList<Product> Products { get; set; }

        public IList<GroupAccount> GroupAccounts { get; set; }

        public IList<NorravoGroupAccount> NorravoGroupAccounts { get; set; }

        public IList<Eligibility> Eligibilities { get; set; }

        public IList<ValueAddedService> ValueAddedServices { get; set; }

        public PlatformAccounts PlatformAccounts { get; set; }

        public IList<Workplace> Workplace { get; set; }
        
        public Flags Flags {get;set;}

        public DateTime CurrentUtcDateTime { get; set; }

        /// <summary>
        /// Exactly five collections start as empty lists. Workplace, PlatformAccounts, Profile and
        /// Flags stay null until assigned, so readers have to null-check them.
        /// </summary>
        public Customer()
        {
            Products = new List<Product>();
            GroupAccounts = new List<GroupAccount>();
            NorravoGroupAccounts = new List<NorravoGroupAccount>();
            Eligibilities = new List<Eligibility>();
            ValueAddedServices = new List<ValueAddedService>();
        }
    }
}
