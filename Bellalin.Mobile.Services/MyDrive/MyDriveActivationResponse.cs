/*
 * Data contract for the activation reply; its one field is read from the serialized member
 * "activationId".
 */
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.MyDrive
{
    [DataContract]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public sealed class MyDriveActivationResponse
    {
        [DataMember(Name = "activationId")]
        public string ActivationId { get; set; }
    }
}
