namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    /// <summary>
    /// An analytics interpreter that extracts tags for a certain event.
    /// </summary>
    /// <typeparam name="TEventType">The type that this interpreter will translate to an analytics tag.</typeparam>
    public abstract class BaseAnalyticsInterpreter<TEventType> : IAnalyticsInterpreter
        where TEventType : class
    {
        /// <summary>
        /// Translates an analytics event to an analytics tag.
        /// </summary>
        /// <param name="toInterpret">The event to translate.</param>
        protected abstract AnalyticsTag InterpretEvent(TEventType toInterpret);

        /// <summary>
        /// <see cref="IAnalyticsInterpreter.CanInterpret(object)"/>
        /// </summary>
        public bool CanInterpret(object toInterpret) => toInterpret.GetType() == typeof(TEventType) && CanInterpretEvent((TEventType)toInterpret);

        /// <summary>
        /// <see cref="IAnalyticsInterpreter.Interpret(object)"/>
        /// </summary>
        public AnalyticsTag Interpret(object toInterpret)
        {
            AnalyticsTag analyticsTag = null;

            // The type check is exact, so subclasses of TEventType are not interpreted; a null
            // event throws on GetType.
            if(CanInterpret(toInterpret))
            {
                analyticsTag = InterpretEvent((TEventType)toInterpret);
            }

            // Null means this interpreter produced no tag, either because the type did not match
            // or because CanInterpretEvent rejected the event.
            return analyticsTag;
        }

        /// <summary>
        /// Determines whether or not this event interpreter can interpret a certain analytics event.
        /// </summary>
        /// <remarks>
        /// Override this method if you require more detailed constraints (e.g. specific attributes on a <typeparamref name="TEventType"/>)
        /// </remarks>
        /// <param name="toInterpret">The event to check.</param>
        protected virtual bool CanInterpretEvent(TEventType toInterpret) => true;
    }
}
