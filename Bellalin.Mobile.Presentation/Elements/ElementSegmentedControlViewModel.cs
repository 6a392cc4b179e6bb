/*
 * Tracks which of several titled segments is selected, with -1 meaning none. It also holds an
 * error text that any valid selection clears.
 */
using System;
using System.Collections.Generic;

namespace Bellalin.Mobile.Presentation.Elements
{
    public class ElementSegmentedControlViewModel : ElementViewModel
    {
        public EventHandler<int> SelectionChanged;
        public EventHandler<string> ErrorStateChanged;

        private int _selectedIndex;
        private string _error;

        public ElementSegmentedControlViewModel(IList<string> titles, int selectedIndex = -1)
        {
            // Titles must be assigned before SelectedIndex, because the setter checks the index
            // against Titles.Count.
            Titles = titles;
            SelectedIndex = selectedIndex;
        }

        public int SelectedIndex
        {
            get => _selectedIndex;
            set
            {
                // The value is checked before it is stored. SelectionChanged is raised on every
                // assignment, even one that does not change the value.
                ThrowIfIndexOutOfRange(Titles, value);
                SetPropertyIfChanged(ref _selectedIndex, value);
                SelectionChanged?.Invoke(this, value);

                // Selecting a real segment clears Error through its setter, which also raises
                // ErrorStateChanged with null.
                if (value != -1)
                {
                    Error = null;
                }
            }
        }

        public string Error
        {
            get => _error;
            set
            {
                SetPropertyIfChanged(ref _error, value);
                ErrorStateChanged?.Invoke(this, value);
            }
        }

        public IList<string> Titles { get; }
        public ElementMargins? ElementMargins { get; }

        private static void ThrowIfIndexOutOfRange(IList<string> titles, int selectedIndex)
        {
            // Allowed values run from -1 to Count - 1. With three titles, 3 or -2 throws; with no
            // titles, only -1 passes.
            if (selectedIndex > titles.Count - 1 || selectedIndex < -1)
            {
                throw new ArgumentOutOfRangeException(nameof(selectedIndex));
            }
        }
    }
}
