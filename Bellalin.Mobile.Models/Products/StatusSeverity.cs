/*
 * Severities; Ok aliases Normal, and Critical aliases Severe.
 */
namespace Bellalin.Mobile.Models.Products
{
    public enum StatusSeverity
    {
        Unknown,
        Normal,
        Warning,
        Severe,
        Critical = Severe,
        Ok = Normal
    }
}
