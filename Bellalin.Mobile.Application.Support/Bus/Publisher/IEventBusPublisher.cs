namespace Bellalin.Mobile.Application.Support.Bus.Publisher
{
    /// <summary>
    /// The publishing side of the bus.
    /// </summary>
    public interface IEventBusPublisher
    {
        /// <summary>
        /// Hands the event to every handler connected for its type; it does not wait for the
        /// asynchronous handlers.
        /// </summary>
        void PublishEvent(object @event);
    }
}
