/*
 * Service status, defaulting to Unknown, with Active and OptOut.
 */
namespace Bellalin.Mobile.Models.Customer
{
    public enum ValueAddedServiceStatus
    {
        Unknown,
        Active,
        OptOut
    }
}
