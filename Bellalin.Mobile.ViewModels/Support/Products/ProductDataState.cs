/*
 * Sufficient is value 0, so a ProductDataState field left unassigned reads as Sufficient, not
 * Loading.
 */
namespace Bellalin.Mobile.ViewModels.Support.Products
{
	public enum ProductDataState
	{
		Sufficient,
		Insufficient,
        Loading
    }
}
