/*
 * Adapts section view models to an ExpandableListView by flattening them into one list of groups.
 * A section with a non-empty title adds a header group with no children, followed by one
 * expandable group per text item. Each item group owns exactly one child that holds its detail
 * text and link commands. Untitled sections add only their item groups. Group views are picked by
 * whether the group is a header, and expansion is tracked so that opening a group asks the owner,
 * through the autoCollapse callback, to collapse the one previously open.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Java.Lang;
using String = System.String;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.ExpandableText;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.Presentation.Droid.ExpandableText
{
    public class ExpandableTextChild : Object
    {
        public String Detail { get; }
        public IList<KeyValuePair<string, IAsyncCommand>> LinksWithCommands { get; }

        public ExpandableTextChild(String detail, IList<KeyValuePair<string, IAsyncCommand>> linksWithCommands)
        {
            Detail = detail;
            LinksWithCommands = linksWithCommands;
        }
    }

    public class ExpandableTextGroup : Object
    {
        public String Title { get; }
        public ExpandableTextChild Child { get; }
        /// <summary>
        /// Header groups are the ones built without a child, and GetChildrenCount returns 0 for
        /// them.
        /// </summary>
        public bool IsSectionHeader => Child == null;
        public System.Action TitleClicked { get; }
        /// <summary>
        /// Passed to both the title and child views so each knows whether the item sits under a
        /// section header.
        /// </summary>
        public bool HasSectionTitle { get; }

        public ExpandableTextGroup(String title, bool hasSectionTitle, ExpandableTextChild child = null, System.Action titleClicked = null)
        {
            Title = title;
            Child = child;
            TitleClicked = titleClicked;
            HasSectionTitle = hasSectionTitle;
        }
    }

    public class ExpandableTextListAdapter : Android.Widget.BaseExpandableListAdapter
    {
        /// <summary>
        /// Position of the currently expanded group, or -1 when none is open.
        /// </summary>
        private int _previousExpandedGroupPosition = -1;

        private readonly Context _context;
        private readonly IList<ExpandableTextGroup> _groups;
        private readonly System.Action<int> _autoCollapse;

        public override int GroupCount => _groups.Count;
        /// <summary>
        /// IDs are plain positions, which stay stable because the group list is built once in the
        /// constructor and never changed.
        /// </summary>
        public override bool HasStableIds => true;

        public ExpandableTextListAdapter(Context context, IList<ExpandableTextSectionViewModel> viewModels, System.Action<int> autoCollapse = null)
        {
            _context = context;
            _groups = CreateGroupList(viewModels);
            _autoCollapse = autoCollapse;
        }

        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            var layout = convertView;

            if (GetGroup(groupPosition) is ExpandableTextGroup group)
            {
                // GetChild ignores childPosition because each item group has exactly one child.
                if (GetChild(groupPosition, childPosition) is ExpandableTextChild child)
                {
                    if (layout == null)
                    {
                        layout = new ExpandableTextChildView(_context);
                    }

                    if (layout is ExpandableTextChildView childView)
                    {
                        childView.SetChildDetail(child, group.HasSectionTitle);
                    }
                }
            }

            return layout;
        }

        public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
        {           
            var layout = convertView;

            if (GetGroup(groupPosition) is ExpandableTextGroup group)
            {
                if (group.IsSectionHeader)
                {
                    // Header and item groups share one recycled view pool, so convertView is
                    // reused only when it already has the needed type; otherwise a new view is
                    // made.
                    layout = convertView is ExpandableTextSectionTitleView ? convertView : new ExpandableTextSectionTitleView(_context);

                    if (layout is ExpandableTextSectionTitleView sectionTitleView)
                    {
                        sectionTitleView.SetTitle(group.Title);
                    }
                }
                else
                {
                    layout = convertView is ExpandableTextGroupTitleView ? convertView : new ExpandableTextGroupTitleView(_context);

                    if (layout is ExpandableTextGroupTitleView groupTitleView)
                    {
                        // Expanded state is set on every bind because a recycled view may still
                        // show another group's state.
                        groupTitleView.UpdateExpandedState(isExpanded);
                        groupTitleView.SetTitle(group.Title, group.HasSectionTitle);
                    }    
                }
            }

            return layout;
        }

        public override int GetChildrenCount(int groupPosition) => _groups[groupPosition].IsSectionHeader ? 0 : 1;
        public override long GetChildId(int groupPosition, int childPosition) => childPosition;
        public override long GetGroupId(int groupPosition) => groupPosition;
        public override Object GetGroup(int groupPosition) => _groups[groupPosition];
        public override Object GetChild(int groupPosition, int childPosition) => _groups[groupPosition].Child;
        public override bool IsChildSelectable(int groupPosition, int childPosition) => false;

        public override void OnGroupExpanded(int groupPosition)
        {
            if (GetGroup(groupPosition) is ExpandableTextGroup group)
            {
                // Only a different group that was previously expanded is collapsed; re-expanding
                // the same position collapses nothing.
                if (_previousExpandedGroupPosition != -1 && _previousExpandedGroupPosition != groupPosition)
                {
                    _autoCollapse?.Invoke(_previousExpandedGroupPosition);
                }

                // Stored after the callback. If collapsing the old group reaches OnGroupCollapsed
                // and resets this to -1, the new position is still recorded afterwards.
                _previousExpandedGroupPosition = groupPosition;
                group.TitleClicked?.Invoke();
            }
        }

        public override void OnGroupCollapsed(int groupPosition)
        {
            base.OnGroupCollapsed(groupPosition);

            if (GetGroup(groupPosition) is ExpandableTextGroup)
            {
                // With no tracked position, the next expansion has nothing to auto-collapse.
                _previousExpandedGroupPosition = -1;
            }
        }

        private static IList<ExpandableTextGroup> CreateGroupList(IList<ExpandableTextSectionViewModel> viewModels)
        {
            var groups = new List<ExpandableTextGroup>();

            foreach (var viewModel in viewModels)
            {
                // Example: a titled section with two items yields three groups (the header, then
                // the two items), while an untitled section yields just the two items.
                var hasSectionTitle = viewModel.Title.IsNotNullOrEmpty();
                if (hasSectionTitle)
                {
                    groups.Add(new ExpandableTextGroup(viewModel.Title, hasSectionTitle));
                }

                foreach (var textViewModel in viewModel.ExpandableTextItems)
                {
                    groups.Add(new ExpandableTextGroup(textViewModel.Title, hasSectionTitle, 
                        new ExpandableTextChild(textViewModel.Detail, textViewModel.LinksWithCommands),
                        textViewModel.TitleClicked));
                }  
            }
            return groups;
        }
    }
}
