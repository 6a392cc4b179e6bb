using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Application.Support.Extensions
{
	/// <summary>
	/// Decides whether a product needs a higher identity-check level than the one granted, by the
	/// same rule as <see cref="AccountDpaExtensions"/> for accounts.
	/// </summary>
	public static class ProductDpaExtensions
	{
		public static bool IsDpaLocked(this Product product, DpaLevel authorizedDpaLevel)
		{
			// InPerson authorisation never locks a product.
			return authorizedDpaLevel != DpaLevel.InPerson &&
			       (!(authorizedDpaLevel == DpaLevel.Uncertified || product.RequiredDpaLevel == DpaLevel.Uncertified) ||
			        (int)product.RequiredDpaLevel > (int)authorizedDpaLevel);
		}

		public static IList<Product> GetDpaLockedProducts(this IList<Product> products, DpaLevel authorizedDpaLevel)
		{
			return products.Where(product => product.IsDpaLocked(authorizedDpaLevel)).ToList();
		}
	}
}
