/*
 * Travel policy that adds a cover type, its description and the area of cover.
 */
namespace Bellalin.Mobile.Models.Products
{
    public class TravelProduct : StatableInsuranceProduct
    {
        public string CoverTypeDescription { get; set; }
        public TravelCoverType CoverType { get; set; }
        public string AreaOfCover { get; set; }
    }
}
