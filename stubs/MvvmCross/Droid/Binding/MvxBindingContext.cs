// Stand-in for MvvmCross (not served here): the binding context of a view, which holds its data context
// (the view model). The project binds views with its own binders, so only the data context is kept.
namespace MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContext
    {
        object DataContext { get; set; }
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }

    public class MvxBindingContext : IMvxBindingContext
    {
        public MvxBindingContext()
        {
        }

        public MvxBindingContext(object dataContext)
        {
            DataContext = dataContext;
        }

        public object DataContext { get; set; }
    }
}
