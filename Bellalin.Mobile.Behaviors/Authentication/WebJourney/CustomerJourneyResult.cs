namespace Bellalin.Mobile.Behaviors.Authentication.WebJourney
{
    /// <summary>
    /// Outcome of a web sign-up or recovery journey. Response stays null when the JSON could not be
    /// parsed.
    /// </summary>
    public class CustomerJourneyResult
    {
        /// <summary>
        /// Gets or sets the overall status of the customer journey
        /// </summary>
        public CustomerResponseStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the response to the customer journey
        /// </summary>
        public CustomerResponse Response { get; set; }
    }
}
