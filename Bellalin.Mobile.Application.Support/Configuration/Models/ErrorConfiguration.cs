using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Models
{
    /// <summary>
    /// Whether binding and navigation errors are only logged (suppressed) or rethrown.
    /// </summary>
    [DataContract]
    public class ErrorConfiguration
    {
        [DataMember]
        public bool SuppressBindingErrors { get; set; }

        [DataMember]
        public bool SuppressNavigationErrors { get; set; }
    }
}
