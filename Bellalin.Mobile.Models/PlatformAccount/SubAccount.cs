using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Bellalin.Mobile.Models.Json;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Models.PlatformAccount
{
    /// <summary>
    /// Inherits IsSynchronized, serialised as "IsLoaded", so per-sub-account load state
    /// round-trips.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class SubAccount : SynchronizedItem
    {
		/// <summary>
		/// An obfuscated value of the account number first 3.
		/// </summary>
        [DataMember]
		public string AccountNumber { get; set; }

		[DataMember]
		public string SecureAccountNumber { get; set; }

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
		public string Status { get; set; }

		[DataMember]
		public DateTime? StartDate { get; set; }
        
        /// <summary>
        /// Null when the sub-account has not been valued.
        /// </summary>
        [DataMember]
        public Valuation Valuation { get; set; }
        
		/// <summary>
		/// The scheme which tis account holder is a member of.
		/// </summary>
		public Workplace Workplace { get; set; }
        #region Sync
        /// <summary>
        /// Product is not a data member, so it is lost on serialisation and must be reattached
        /// after sync.
        /// </summary>
        public Product Product { get; set; }
        #endregion
    }
}
