/*
 * Data-contract shape of an address lookup reply, with a list of addresses and an error message;
 * both properties are serialised members.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Bellalin.Mobile.Models;

namespace Bellalin.Mobile.Services.AddressLookup.Models
{
	[DataContract]
	[ExcludeFromCodeCoverage]
	public sealed class AddressLookupResponse
	{
	    [DataMember]
		public IList<Address> Addresses { get; set; }

	    [DataMember]
        public string ErrorMessage { get; set; }
	}
}
