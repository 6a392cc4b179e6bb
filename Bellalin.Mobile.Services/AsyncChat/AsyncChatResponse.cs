/*
 * Raw chat authentication reply; Status and Token are serialized data members named after their
 * properties.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.AsyncChat
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class AsyncChatResponse
    {
        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string Token { get; set; }
    }
}
