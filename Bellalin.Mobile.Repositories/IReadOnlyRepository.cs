using System.Threading.Tasks;

namespace Bellalin.Mobile.Repositories
{
    /// <summary>
    /// Gives read access to a single model that something else owns.
    /// </summary>
    public interface IReadOnlyRepository<TModel>
    {
        Task<TDerivedModel> Get<TDerivedModel>() where TDerivedModel : TModel;

        Task<bool> DoesExist<TDerivedModel>() where TDerivedModel : TModel;
    }
}
