/*
 * Synchronous counterpart of BasicInMemoryRepository: one model is held as object for the
 * instance's life, Update and Remove always return true, and DoesExist only checks for null.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Repositories 
{
    [ExcludeFromCodeCoverage]
    public class SynchronousInMemoryRepository<TModel> : ISynchronousBasicRepository<TModel>
    {
        private object _model;

        public TDerivedModel Get<TDerivedModel>() where TDerivedModel : TModel, new()
        {
            // If a model of another derived type is stored, this cast throws InvalidCastException.
            return (TDerivedModel)_model;
        }

        public bool Update<TDerivedModel>(TDerivedModel model) where TDerivedModel : TModel, new()
        {
            _model = model;
            return true;
        }

        public bool Remove<TDerivedModel>() where TDerivedModel : TModel, new()
        {
            _model = null;
            return true;
        }

        public bool DoesExist<TDerivedModel>() where TDerivedModel : TModel, new()
        {
            return _model != null;
        }
    }
}
