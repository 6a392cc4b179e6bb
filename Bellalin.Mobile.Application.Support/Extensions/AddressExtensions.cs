/*
 * Renders an address as text in one of three layouts chosen by AddressDisplayType, each preferring
 * City over Town for the locality.
 */
using Bellalin.Mobile.Models;
using System.Text;

namespace Bellalin.Mobile.Application.Support.Extensions
{
	public static class AddressExtensions
	{
		/// <summary>
		/// Any value other than OneLineAddress or TwoLinesAddress, including the default, gives the
		/// three-line form.
		/// </summary>
		public static string ValueConverter(this Address address, AddressDisplayType addressDisplayType = AddressDisplayType.ThreeLinesAddress)
		{
			if(addressDisplayType == AddressDisplayType.OneLineAddress)
				return OneLineAddress(address);
			
			if (addressDisplayType == AddressDisplayType.TwoLinesAddress)
				return TwoLineAddress(address);
			
			return ThreeLineAddress(address);
		}

		/// <summary>
		/// Puts AddressLine1, the locality and Postcode each on its own line. With neither City nor
		/// Town set, the result is just AddressLine1, then Postcode.
		/// </summary>
		static string ThreeLineAddress(Address address)
		{
			var sBuilder = new StringBuilder();
			sBuilder.AppendLine(address.AddressLine1);
			if (address.City.IsNotNullOrWhitespace())
				sBuilder.AppendLine(address.City);
			else if (address.Town.IsNotNullOrWhitespace())
				sBuilder.AppendLine(address.Town);

			return sBuilder.Append(address.Postcode)
				.ToString();
		}

		/// <summary>
		/// Puts AddressLine1 on the first line, then the locality and Postcode joined by a space on
		/// the second, e.g. "City Postcode".
		/// </summary>
		static string TwoLineAddress(Address address)
		{
			var sBuilder = new StringBuilder();
			sBuilder.AppendLine(address.AddressLine1);
			if (address.City.IsNotNullOrWhitespace())
				sBuilder.Append(address.City + " ");
			else if (address.Town.IsNotNullOrWhitespace())
				sBuilder.Append(address.Town + " ");

			return sBuilder.Append(address.Postcode).ToString();
		}

		/// <summary>
		/// Leaves out AddressLine1; without City or Town, only the Postcode remains.
		/// </summary>
		static string OneLineAddress(Address address)
		{
			var sBuilder = new StringBuilder();
			if (address.City.IsNotNullOrWhitespace())
				sBuilder.Append(address.City+ " ");
			else if (address.Town.IsNotNullOrWhitespace())
				sBuilder.Append(address.Town + " ");

			return sBuilder.Append(address.Postcode).ToString();
		}
	}
}
