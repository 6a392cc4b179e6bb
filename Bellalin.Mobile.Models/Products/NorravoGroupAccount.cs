/*
 * Group account that also records its GroupStatus.
 */
namespace Bellalin.Mobile.Models.Products
{
    public class NorravoGroupAccount : GroupAccount
    {
        public GroupStatus Status { get; set; }
    }
}
