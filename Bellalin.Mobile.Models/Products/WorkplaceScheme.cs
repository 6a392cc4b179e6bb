/*
 * Scheme identifier paired with the user's status in that scheme.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Products
{
    [ExcludeFromCodeCoverage]
    public class WorkplaceScheme
    {
        public string Id { get; set; }
        public UserStatus UserStatus { get; set; }
    }
}
