using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Models
{
    [DataContract]
    public class DatabaseConfiguration
    {
        /// <summary>
        /// The name of the app's SQLite file, in the app's data folder.
        /// </summary>
        [DataMember]
        public string DatabaseFileName { get; set; }

        /// <summary>
        /// Whether dates are stored as ticks rather than as text.
        /// </summary>
        [DataMember]
        public bool StoreTimeAsTicks { get; set; }

        /// <summary>
        /// Whether the file lives in the app's external storage instead of its internal folder.
        /// </summary>
        [DataMember]
        public bool IsExternal { get; set; }
    }
}
