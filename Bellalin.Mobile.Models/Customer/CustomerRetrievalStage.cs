/*
 * Two retrieval stages; GettingCustomerDetails is the zero default.
 */
namespace Bellalin.Mobile.Models.Customer
{
    public enum CustomerRetrievalStage
    {
        GettingCustomerDetails,
        Customer
    }
}
