/*
 * Declares a validator that maps a GroupAccount subtype to a GroupAccountDataState. The in
 * modifier makes a validator for GroupAccount usable for any derived type.
 */
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products
{
    public interface IGroupAccountDataValidator<in T>
        where T : GroupAccount
    {
        GroupAccountDataState GetDataState(T groupAccount);
    }
}
