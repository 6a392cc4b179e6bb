/*
 * Holds the ordered sections of display data and inserts, removes, replaces and moves whole
 * sections or the items inside one. Each change runs under a single lock and sets a
 * pending-updates flag. Unless the caller passes notifyListener as false, each change then queues
 * a listener callback on the main thread carrying the same indexes and data. HasPendingUpdates
 * reads and clears the flag, so a reader sees true once for any batch of changes made since its
 * last read. The section list passed in is used as given, not copied.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Components.Threading;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public class DisplayDataSectionCollection : IDisplayDataSectionCollection
    {
        #region Fields
        /// <summary>
        /// Static, so every instance shares this one lock, and changes to different collections
        /// also wait on each other.
        /// </summary>
        private static readonly object _lockObject = new object();

        private bool _hasPendingUpdates;

        private readonly IMainThreadComponent _mainThreadComponent;

        #endregion

        #region IDisplayDataSectionCollection

        public IList<DisplayDataSection> Sections { get; }

        /// <summary>
        /// Reading clears the flag: after one change, two reads in a row return true and then
        /// false.
        /// </summary>
        public bool HasPendingUpdates
        {
            get
            {
                var result = _hasPendingUpdates;
                _hasPendingUpdates = false;
                return result;
            }

            private set => _hasPendingUpdates = value;
        }

        public IDisplayDataSectionCollectionListener Listener { get; set; }

        public DisplayDataSectionCollection(IList<DisplayDataSection> sections, IMainThreadComponent mainThreadComponent)
        {
            Sections = sections;
            // Starts true so the first read after construction reports the initial sections as
            // pending.
            HasPendingUpdates = true;
            _mainThreadComponent = mainThreadComponent;
        }

        public void Add(int index, DisplayDataSection sectionData, bool notifyListener = true)
        {
            lock (_lockObject)
            {
                Sections.Insert(index, sectionData);
                HasPendingUpdates = true;

                // With notifyListener false the flag is still set, so a reader polling
                // HasPendingUpdates still sees the change.
                if (notifyListener)
                {
                    // The callback captures the index and section as passed, and Listener is read
                    // only when it runs, so if no listener is set at that point nothing is
                    // notified.
                    _mainThreadComponent.RunOnMainThread(() =>
                    {
                        Listener?.OnAdd(index, sectionData);
                    });
                }
            }


        }

        /// <summary>
        /// Item indexes refer to the list of Sections[sectionIndex]. An index that list rejects
        /// throws before the flag is set or any callback is queued.
        /// </summary>
        public void Add(int sectionIndex, int itemIndex, BaseDisplayData displayData, bool notifyListener = true)
        {
            lock (_lockObject)
            {
                Sections[sectionIndex].Items.Insert(itemIndex, displayData);
                HasPendingUpdates = true;

                if (notifyListener)
                {
                    _mainThreadComponent.RunOnMainThread(() =>
                    {
                        Listener?.OnAdd(sectionIndex, itemIndex, displayData);
                    });
                }
            }


        }

        /// <summary>
        /// Removes by index only; sectionData is not compared with what was at that index and is
        /// simply passed on to the listener.
        /// </summary>
        public void Remove(int index, DisplayDataSection sectionData, bool notifyListener = true)
        {
            lock (_lockObject)
            {

                Sections.RemoveAt(index);
                HasPendingUpdates = true;

                if (notifyListener)
                {
                    _mainThreadComponent.RunOnMainThread(() =>
                    {
                        Listener?.OnRemove(index, sectionData);
                    });
                }
            }


        }

        public void Remove(int sectionIndex, int itemIndex, BaseDisplayData displayData, bool notifyListener = true)
        {
            lock (_lockObject)
            {

                Sections[sectionIndex].Items.RemoveAt(itemIndex);
                HasPendingUpdates = true;

                if (notifyListener)
                {
                    _mainThreadComponent.RunOnMainThread(() =>
                    {
                        Listener?.OnRemove(sectionIndex, itemIndex, displayData);
                    });
                }
            }


        }

        /// <summary>
        /// Replaces the section in place, so the listener gets OnUpdate rather than a remove
        /// followed by an add.
        /// </summary>
        public void Update(int index, DisplayDataSection sectionData, bool notifyListener = true)
        {
            lock (_lockObject)
            {
                Sections[index] = sectionData;
                HasPendingUpdates = true;

                if (notifyListener)
                {
                    _mainThreadComponent.RunOnMainThread(() =>
                    {
                        Listener?.OnUpdate(index, sectionData);
                    });
                }
            }


        }

        public void Update(int sectionIndex, int itemIndex, BaseDisplayData displayData, bool notifyListener = true)
        {
            lock (_lockObject)
            {

                Sections[sectionIndex].Items[itemIndex] = displayData;
                HasPendingUpdates = true;

                if (notifyListener)
                {
                    _mainThreadComponent.RunOnMainThread(() =>
                    {
                        Listener?.OnUpdate(sectionIndex, itemIndex, displayData);
                    });
                }
            }


        }

        /// <summary>
        /// newIndex applies after the removal: with A,B,C, Move(0, 2) removes A to leave B,C and
        /// then inserts at 2 to give B,C,A, so newIndex can be at most Count - 1.
        /// </summary>
        public void Move(int oldIndex, int newIndex, bool notifyListener = true)
        {
            lock (_lockObject)
            {
                var sectionData = Sections[oldIndex];
                Sections.RemoveAt(oldIndex);
                Sections.Insert(newIndex, sectionData);
                HasPendingUpdates = true;

                if (notifyListener)
                {
                    _mainThreadComponent.RunOnMainThread(() =>
                    {
                        Listener?.OnMove(oldIndex, newIndex, sectionData);
                    });
                }
            }


        }

        /// <summary>
        /// Uses the same remove-then-insert order within one section's items, and both item indexes
        /// refer to that section.
        /// </summary>
        public void Move(int sectionIndex, int oldItemIndex, int newItemIndex, bool notifyListener = true)
        {
            lock (_lockObject)
            {
                var displayData = Sections[sectionIndex].Items[oldItemIndex];
                Sections[sectionIndex].Items.RemoveAt(oldItemIndex);
                Sections[sectionIndex].Items.Insert(newItemIndex, displayData);
                HasPendingUpdates = true;

                if (notifyListener)
                {
                    _mainThreadComponent.RunOnMainThread(() =>
                    {
                        Listener?.OnMove(sectionIndex, oldItemIndex, newItemIndex, displayData);
                    });
                }
            }


        }

        #endregion
    }
}
