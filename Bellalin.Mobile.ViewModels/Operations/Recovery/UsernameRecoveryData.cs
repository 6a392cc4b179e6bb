/*
 * Plain container for four string values: first name, last name, date of birth and postcode.
 */
namespace Bellalin.Mobile.ViewModels.Operations.Recovery
{
	public class UsernameRecoveryData
	{
		public string FirstName { get; set; }

		public string LastName { get; set; }

		public string DateOfBirth { get; set; }

		public string PostCode { get; set; }
	}
}
