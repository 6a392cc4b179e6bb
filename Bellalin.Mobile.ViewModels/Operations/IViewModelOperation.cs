using Bellalin.Mobile.ViewModels.Mvx;

namespace Bellalin.Mobile.ViewModels.Operations
{
    public interface IViewModelOperation
    {
        /// <summary>
        /// ViewModel object that this operation is attached to.
        /// If null, then it is a global operation.
        /// </summary>
        BaseViewModel ContainingViewModel { get; set; }
    }
}
