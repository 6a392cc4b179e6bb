using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Bellalin.Mobile.Models.Json;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Models.PlatformAccount
{
	[DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class Account
	{
		/// <summary>
		/// An obfuscated value of the account number first 3.
		/// </summary>
        [DataMember]
		public string AccountNumber { get; set; }

		/// <summary>
		/// Kept alongside AccountNumber as a separate identifier; both are strings received from
		/// the service.
		/// </summary>
		[DataMember]
		public string SecureAccountNumber { get; set; }

		/// <summary>
		/// Indicates explicitly whether Products have been loaded against the account (i.e. a workplace pension account). This
		/// property can be used to ignore cached values.
		/// </summary>
		[DataMember]
		public bool IsLoaded { get; set; }

		/// <summary>
		/// The formal name of the type of account product (i.e. group pension, personal pension, endowment).
		/// </summary>
		[DataMember]
		public string ProductName { get; set; }

		/// <summary>
		/// Either WorkplacePension or RetailPension.
		/// </summary>
		[DataMember]
		public string ProductGroup { get; set; }

		[DataMember]
		public Scheme Scheme { get; set; }

		[DataMember]
		public string Status { get; set; }

		[DataMember]
		public DateTime? StartDate { get; set; }

		/// <summary>
		/// Null means no valuation was supplied, which is distinct from a value of zero.
		/// </summary>
		[DataMember]
		public decimal? TotalAccountValue { get; set; }

		/// <summary>
		/// Reported by the service; this model does not act on it.
		/// </summary>
		[DataMember]
		public bool IsInBlackout { get; set; }

		/// <summary>
		/// May be null; each sub-account tracks its own load state through SynchronizedItem.
		/// </summary>
		[DataMember]
		public IList<SubAccount> SubAccounts { get; set; }

		[DataMember]
		public string EmployerName { get; set; }

		/// <summary>
		/// The wire name "DPALevel" differs from the property name; keep the attribute when
		/// renaming.
		/// </summary>
		[DataMember(Name = "DPALevel")]
		public DpaLevel RequiredDpaLevel { get; set; }

        [DataMember]
        public Workplace Workplace { get; set; }
    }
}
