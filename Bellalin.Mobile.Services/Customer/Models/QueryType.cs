namespace Bellalin.Mobile.Services.Customer.Models
{
    /// <summary>
    /// Which part of the customer record to ask for; None asks for the record without a query.
    /// </summary>
    public enum QueryType
    {
        None,
        Profile,
        Services,
        ProductDetails,
        All
    }
}
