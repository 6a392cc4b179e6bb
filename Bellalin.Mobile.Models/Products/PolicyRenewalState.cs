namespace Bellalin.Mobile.Models.Products
{
    /// <summary>
    /// Describes the state of a Policy Renewal process.
    /// </summary>
    public class PolicyRenewalState
    {
        /// <summary>
        /// The state of a Policy Renewal process.
        /// </summary>
        public PolicyStateCode StateCode { get; set; }

        /// <summary>
        /// Message type.
        /// </summary>
        public PolicyMessageType MessageType { get; set; }

        /// <summary>
        /// State message.
        /// </summary>
        public string StateMessage { get; set; }
    }
}
