using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Customer.Messages;
using SQLite;

namespace Bellalin.Mobile.Repositories.Models
{
    /// <summary>
    /// One action of a message, stored in its own table.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class MessageAction
    {
        /// <summary>
        /// This ID is a combination of the message ID and the action.Title as there are no suitable unique fields on its own. 
        /// </summary>
        [PrimaryKey]
        public string Id { get; set; }

        /// <summary>
        /// This property is just for referential convenience when the actions are stored independently from the
        /// message in the repository.
        /// </summary>
        public string MessageId { get; set; }

        public string ActionTitle { get; set; }
        
        public MessageActionType ActionType { get; set; }
        
        public string ActionUri { get; set; }
        
        /// <summary>
        /// JSON text of a string dictionary, or null when the source had no navigation data.
        /// </summary>
        public string NavigationData { get; set; }
        
        public string ViewModelName { get; set; }
        
        public string DexSchemaName { get; set; }
        
        public string DexSchemaVersion { get; set; }
        
        /// <summary>
        /// JSON text of the source object, or null when there was none.
        /// </summary>
        public string DexPayload { get; set; }
        public string Tag { get; set; }
    }
}
