/*
 * Fetches customer data in four scopes, each as CustomerResult, and updates a Customer model or
 * cancels that update.
 */
using Bellalin.Mobile.Models.Customer;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Customer
{
    public interface ICustomerBehavior
    {
        Task<CustomerResult> GetCustomerProfile();
        Task<CustomerResult> GetCustomerServices();
        Task<CustomerResult> GetCustomerProductDetails();
        Task<CustomerResult> GetCustomerAll();
        /// <summary>
        /// Written as Models.Customer.Customer because inside this namespace the bare name Customer
        /// resolves to the namespace.
        /// </summary>
        Task UpdateCustomer(Models.Customer.Customer customer);

        void CancelCustomerUpdate();
    }
}
