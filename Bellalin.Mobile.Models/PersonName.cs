/*
 * A mutable title, first name and last name with no checks.
 */
namespace Bellalin.Mobile.Models
{
    public class PersonName
    {
        public string Title { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }
    }
}
