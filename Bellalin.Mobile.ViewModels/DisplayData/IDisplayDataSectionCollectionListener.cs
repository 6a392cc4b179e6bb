/*
 * Receives section-level and item-level add, remove, update and move notices. Each carries indices
 * and the affected section or item, and move notices give both the old and new index together with
 * the moved object.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public interface IDisplayDataSectionCollectionListener
    {
        void OnAdd(int index, DisplayDataSection sectionData);
        void OnAdd(int sectionIndex, int itemIndex, BaseDisplayData displayData);
        void OnRemove(int index, DisplayDataSection sectionData);
        void OnRemove(int sectionIndex, int itemIndex, BaseDisplayData displayData);
        void OnUpdate(int index, DisplayDataSection sectionData);
        void OnUpdate(int sectionIndex, int itemIndex, BaseDisplayData displayData);
        void OnMove(int oldIndex, int newIndex, DisplayDataSection sectionData);
        void OnMove(int sectionIndex, int oldItemIndex, int newItemIndex, BaseDisplayData displayData);
    }
}
