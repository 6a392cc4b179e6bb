/*
 * Collects customer profile fields into one ProfileInfo instance through separate setters, and
 * Build hands out that same instance. As a result, setters called after Build change the object
 * already returned, and repeated Build calls return one shared object.
 */
namespace Bellalin.Mobile.Services.Customer.CustomerRetrieval
{
	using Bellalin.Mobile.Application.Support.Date;
	using Bellalin.Mobile.Application.Support.Extensions;
	using Bellalin.Mobile.Models;
	using Bellalin.Mobile.Models.Customer;
	using Bellalin.Mobile.Services.Customer.Models;

	public class ProfileInformationBuilder : IProfileInformationBuilder
	{
		private readonly ProfileInfo _profileInformation = new ProfileInfo();

		public void SetAddress(CustomerAddress customerAddress)
		{
			// A null address leaves any address set earlier in place.
			if (customerAddress == null)
			{
				return;
			}

			var address = new Address
						{
							AddressLine1 = customerAddress.Address1,
							AddressLine2 = customerAddress.Address2,
							AddressLine3 = customerAddress.Address3,
							AddressLine4 = customerAddress.Address4,
							Town = customerAddress.Town,
							City = customerAddress.City,
							County = customerAddress.County,
							Country = customerAddress.Country,
							Postcode = customerAddress.Postcode
						};
			this._profileInformation.Address = address;
		}

		public void SetDateOfBirth(string dateOfBirth)
		{
			// The date is stored only if it parses in the short date format; otherwise DateOfBirth
			// keeps its earlier value.
			if (DateTimeValueConverter.TryConvertToDate(dateOfBirth, DateTimeValueConverterStrings.ShortDateFormatString,
				out var dob))
			{
				this._profileInformation.DateOfBirth = dob;
			}
		}

		public void SetName(string title, string firstName, string surname)
		{
			var fullName = new PersonName
			{
				Title = title,
				FirstName = firstName,
				LastName = surname
			};
			this._profileInformation.Name = fullName;
		}

		public void SetGender(string gender)
		{
			// Gender.Unknown is passed to ConvertToEnum as its default value.
			this._profileInformation.Gender = gender.ConvertToEnum(Gender.Unknown);
		}

		public void SetEmailAddress(string emailAddress)
		{
			this._profileInformation.Email = emailAddress;
		}

		public ProfileInfo Build()
		{
			return _profileInformation;
		}
	}
}
