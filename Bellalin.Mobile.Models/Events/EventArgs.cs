using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public class EventArgs<T> : System.EventArgs
    {
        /// <summary>
        /// Settable, so anyone holding the args can replace the value.
        /// </summary>
        public T Data { get; set; }

        /// <summary>
        /// Initializes a new instance of the EventArgs{T} class.
        /// </summary>
        /// <param name="val"> is of the type which needs to be passed to listeners.</param>
        public EventArgs(T val)
        {
            this.Data = val;
        }
    }
}
