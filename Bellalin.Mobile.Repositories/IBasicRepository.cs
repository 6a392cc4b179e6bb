using System.Threading.Tasks;

namespace Bellalin.Mobile.Repositories
{
	/// <summary>
	/// Keeps a single model of the given type (or one derived from it).
	/// </summary>
	public interface IBasicRepository<TModel>
	{
		Task<TDerivedModel> Get<TDerivedModel>() where TDerivedModel : TModel, new();

		Task<bool> Update<TDerivedModel>(TDerivedModel model) where TDerivedModel : TModel, new();

		Task<bool> Remove<TDerivedModel>() where TDerivedModel : TModel, new();

		Task<bool> DoesExist<TDerivedModel>() where TDerivedModel : TModel, new();
	}
}
