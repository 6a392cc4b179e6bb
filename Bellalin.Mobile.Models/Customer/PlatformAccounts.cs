/*
 * Wraps a customer's list of platform Account objects, serialized under the name MyMoney.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Bellalin.Mobile.Models.PlatformAccount;

namespace Bellalin.Mobile.Models.Customer
{
    [DataContract]
    public class PlatformAccounts
    {
        [DataMember(Name = "MyMoney")]
        public IList<Account> MyMoneyAccounts { get; set; }
    }
}
