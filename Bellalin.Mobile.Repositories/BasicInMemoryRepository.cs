/*
 * Holds one model in memory for the life of the instance behind the asynchronous repository
 * interface; every call completes at once through Task.FromResult, and nothing is persisted.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Repositories.Attributes;

namespace Bellalin.Mobile.Repositories
{
	[ExcludeFromIntegrationCoverage]
	public class BasicInMemoryRepository<TModel> : IBasicRepository<TModel>
	{
		/// <summary>
		/// Typed as object so that any TDerivedModel can be held. If a model of another derived
		/// type is stored, the cast in Get throws InvalidCastException.
		/// </summary>
		private object _model;

		public virtual Task<bool> DoesExist<TDerivedModel>() where TDerivedModel : TModel, new()
		{
			return Task.FromResult(_model != null);
		}

		public virtual Task<TDerivedModel> Get<TDerivedModel>() where TDerivedModel : TModel, new()
		{
			return Task.FromResult((TDerivedModel)_model);
		}

		public virtual Task<bool> Remove<TDerivedModel>() where TDerivedModel : TModel, new()
		{
			_model = null;
			return Task.FromResult(true);
		}

		public virtual Task<bool> Update<TDerivedModel>(TDerivedModel model) where TDerivedModel : TModel, new()
		{
            _model = model;
            return Task.FromResult(true);
        }
	}
}
