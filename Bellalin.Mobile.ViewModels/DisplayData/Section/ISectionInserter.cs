/*
 * Declares an inserter that places one section into a section collection.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData.Section
{
    public interface ISectionInserter
    {
        void InsertSection(DisplayDataSection section, IDisplayDataSectionCollection collection);
    }
}
