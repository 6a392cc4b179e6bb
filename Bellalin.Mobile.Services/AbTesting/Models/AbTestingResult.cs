/*
 * Immutable holder for an A/B group name, which may be null.
 */
namespace Bellalin.Mobile.Services.AbTesting.Models
{
    public class AbTestingResult
    {
        public string Group { get; }

        public AbTestingResult(string group = null)
        {
            Group = group;
        }
    }
}
