/*
 * Lists a policy's documents by policy number and fetches one PolicyDocument, the latter returning
 * no value.
 */
using Bellalin.Mobile.Models.Customer;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Documents
{
    public interface IDocumentsBehavior
    {
        Task<PolicyDocuments> GetPolicyDocuments(string policyNumber);
        Task GetPolicyDocument(PolicyDocument policyDocument);
    }
}
