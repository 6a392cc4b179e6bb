/*
 * Request body for the chat authentication call, carrying one required platform value serialized
 * under the lowercase name "platform".
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.AsyncChat
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class AsyncChatRequest
    {
        [DataMember( Name = "platform", IsRequired = true )]
        public string Platform { get; set; }

        public AsyncChatRequest( string platform )
        {
            Platform = platform;
        }
    }
}
