/*
 * Declares an ordered list of sections whose contents can be added, removed, updated or moved,
 * either as whole sections or as items within a section. Each overload takes a flag, true by
 * default, that says whether the Listener should hear of the change.
 * IDisplayDataSectionCollectionListener has a matching method for each operation.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public interface IDisplayDataSectionCollection
    {
        IList<DisplayDataSection> Sections { get; }

        bool HasPendingUpdates { get; }

        IDisplayDataSectionCollectionListener Listener { get; set; }

        void Add(int index, DisplayDataSection sectionData, bool notifyListener = true);
        void Add(int sectionIndex, int itemIndex, BaseDisplayData displayData, bool notifyListener = true);
        void Remove(int index, DisplayDataSection sectionData, bool notifyListener = true);
        void Remove(int sectionIndex, int itemIndex, BaseDisplayData displayData, bool notifyListener = true);
        void Update(int index, DisplayDataSection sectionData, bool notifyListener = true);
        void Update(int sectionIndex, int itemIndex, BaseDisplayData displayData, bool notifyListener = true);
        void Move(int oldIndex, int newIndex, bool notifyListener = true);
        void Move(int sectionIndex, int oldItemIndex, int newItemIndex, bool notifyListener = true);
    }
}
