using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Repositories
{
    /// <summary>
    /// A repository whose models can be read by a predicate.
    /// </summary>
    public interface IQueryableRepository<TModel>
    {
        Task<IList<TDerivedModel>> Get<TDerivedModel>(Expression<Func<TDerivedModel, bool>> predicate) where TDerivedModel : TModel, new();
    }
}
