/*
 * Declares async store operations for a model type: reading all or by predicate, creating,
 * updating, and removing one or all. Each is generic over a derived type that has a parameterless
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Repositories
{
    /// <summary>
    /// Keeps many models of the given type (or ones derived from it).
    /// </summary>
    public interface IRepository<TModel>
    {
        Task<IList<TDerivedModel>> GetAll<TDerivedModel>() where TDerivedModel : TModel, new();

        /// <summary>
        /// The predicate is an expression tree, not a delegate, so an implementation can inspect or
        /// translate it as well as run it.
        /// </summary>
        Task<IList<TDerivedModel>> Get<TDerivedModel>(Expression<Func<TDerivedModel, bool>> predicate) where TDerivedModel : TModel, new();

        Task<TDerivedModel> Create<TDerivedModel>() where TDerivedModel : TModel, new();

        Task<bool> Update<TDerivedModel>(TDerivedModel model) where TDerivedModel : TModel, new();

        Task<bool> Remove<TDerivedModel>(TDerivedModel model) where TDerivedModel : TModel, new();

        Task<bool> RemoveAll<TDerivedModel>() where TDerivedModel : TModel, new();
    }
}
