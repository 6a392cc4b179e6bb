/*
 * Inserts a section before the first existing section of greater priority, or appends it when none
 * is greater. A section of equal priority therefore lands after those already present.
 */
using System.Linq;

namespace Bellalin.Mobile.ViewModels.DisplayData.Section
{
    public class SectionInserter : ISectionInserter
    {
        public void InsertSection(DisplayDataSection section, IDisplayDataSectionCollection collection)
        {
            var index = collection.Sections.ToList()
                .FindIndex(s => section.Priority.CompareTo(s.Priority) == -1);
            var insertIndex = (index > -1) ? index : collection.Sections.Count;
            collection.Add(insertIndex, section);
        }
    }
}
