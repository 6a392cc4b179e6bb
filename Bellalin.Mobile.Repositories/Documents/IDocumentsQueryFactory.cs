using System;
using System.Linq.Expressions;
using Bellalin.Mobile.Models.Customer;

namespace Bellalin.Mobile.Repositories.Documents
{
    /// <summary>
    /// Predicates for reading stored policy documents.
    /// </summary>
    public interface IDocumentsQueryFactory
    {
        Expression<Func<PolicyDocuments, bool>> GetPolicyDocuments(string policyNumber);
    }
}
