/*
 * Remembers the last completed navigation as a view model type, a tab name and a dictionary of
 * navigation data.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Repositories.Models
{
    public class LastCompletedNavigationRecord
    {
        public Type ViewModelType { get; set; }

        public string TabName { get; set; }

        public IDictionary<string, string> NavigationData { get; set; }
    }
}
