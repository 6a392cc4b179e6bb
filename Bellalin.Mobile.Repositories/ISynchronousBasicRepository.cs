namespace Bellalin.Mobile.Repositories
{
    /// <summary>
    /// Synchronous form of <see cref="IBasicRepository{TModel}"/>: keeps a single model.
    /// </summary>
    public interface ISynchronousBasicRepository<TModel>
    {
        TDerivedModel Get<TDerivedModel>() where TDerivedModel : TModel, new();

        bool Update<TDerivedModel>(TDerivedModel model) where TDerivedModel : TModel, new();

        bool Remove<TDerivedModel>() where TDerivedModel : TModel, new();

        bool DoesExist<TDerivedModel>() where TDerivedModel : TModel, new();
    }
}
