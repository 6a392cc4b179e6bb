/*
 * An editable copy of a beneficiary, tagged with a fresh Guid.
 */
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Pension
{
    [ExcludeFromCodeCoverage]
    public class ModifiedBeneficiary
    {
        public Beneficiaries Beneficiary { get; set; }
        public System.Guid Id { get; }

        public ModifiedBeneficiary(Beneficiaries currentBeneficiary)
        {
            Id = System.Guid.NewGuid();
            // A JSON round trip builds a separate instance, so changes made here leave the
            // caller's object alone; null input gives null.
            Beneficiary = JsonConvert.DeserializeObject<Beneficiaries>(JsonConvert.SerializeObject(currentBeneficiary));
        }
    }
}
