/*
 * Defines the form option lists for beneficiaries in two shapes: a response class that
 * Newtonsoft.Json fills from the service's JSON, and an immutable result that carries the same
 * three lists alongside a status.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Services.Pension.Model
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class BeneficiariesFormValuesResponse
    {
        /// <summary>
        /// Required.Always makes deserialization throw if the property is absent or null; of the
        /// three lists, only this member also sets IsRequired on its data contract.
        /// </summary>
        [DataMember(Name = "relationships", IsRequired = true)]
        [JsonProperty(Required = Required.Always)]
        public IList<string> Relationships { get; set; }

        [DataMember(Name = "titles")]
        [JsonProperty(Required = Required.Always)]
        public IList<string> Titles { get; set; }

        [DataMember(Name = "countries")]
        [JsonProperty(Required = Required.Always)]
        public IList<string> Countries { get; set; }
    }

    [ExcludeFromCodeCoverage]
    public sealed class BeneficiariesFormValuesResult
    {
        public PensionResponseStatus Status { get; }

        public IList<string> Relationships { get; }

        public IList<string> Titles { get; }

        public IList<string> Countries { get; }

        /// <summary>
        /// Stores the given lists by reference, so later changes to those lists show through the
        /// result.
        /// </summary>
        public BeneficiariesFormValuesResult(PensionResponseStatus status, IList<string> relationships,
            IList<string> titles, IList<string> countries)
        {
            Status = status;
            Relationships = relationships;
            Titles = titles;
            Countries = countries;
        }
    }
}
