namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    /// <summary>
    /// Reads each text from SinglePaymentOnlineStrings on every access, so the current UI culture decides it.
    /// </summary>
    public class SinglePaymentOnlineResources : ISinglePaymentOnlineResources
    {
        public string SinglePaymentsTitle => SinglePaymentOnlineStrings.SinglePaymentsTitle;
        public string SinglePaymentsParagraph1 => SinglePaymentOnlineStrings.SinglePaymentsParagraph1;
    }
}
