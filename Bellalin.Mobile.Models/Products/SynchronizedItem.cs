/*
 * Pair of load-state flags; IsLoadingCompleted is true once loading has succeeded or been aborted.
 */
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Products
{
    [DataContract]
    public class SynchronizedItem
    {
        /// <summary>
        /// Serialised under the name IsLoaded.
        /// </summary>
        [DataMember(Name = "IsLoaded")]
        public bool IsSynchronized { get; set; }

        public bool IsLoadingAborted { get; set; }

        public bool IsLoadingCompleted => IsSynchronized || IsLoadingAborted;
    }
}
