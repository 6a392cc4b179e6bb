/*
 * Pairs a driver's string identifier with a structured person name.
 */
namespace Bellalin.Mobile.Models.Products
{
    public class Driver
    {
        public string Id { get; set; }

        public PersonName Name { get; set; }

    }
}
