/*
 * Shows an item's text in either a collapsed or an expanded label, with a toggle button.
 * BindViewHolder stores the item, a callback and the adapter position, then shows whichever label
 * matches the item's IsExpanded flag. A click flips that flag on the view model, updates the
 * button text and calls the callback with the stored position. Because the expanded state lives in
 * the view model, it survives view recycling.
 */
using System;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Presentation.Details.ViewModels.Information;
using Bellalin.Mobile.ViewModels.Resources;

namespace Bellalin.Mobile.Presentation.Droid.Details.Information
{
	public class DetailsInformationExpandableTextViewHolder : RecyclerView.ViewHolder
	{
		/// <summary>
		/// Set on each bind. It receives the position stored at bind time, not one read when the
		/// click happens.
		/// </summary>
		Action<int> _notifyExpandableTextChangedAction;
		int _position;
		DetailsInformationItemViewModel _viewModel;

		readonly TextView _labelInitialContent;
		readonly TextView _labelContent;
		readonly Button _buttonToggle;

		public DetailsInformationExpandableTextViewHolder(Android.Views.View view)
			: base(view)
		{
			_labelInitialContent = view.FindViewById<TextView>(Resource.Id.LabelInitialContent);
			_labelContent = view.FindViewById<TextView>(Resource.Id.LabelExpandedContent);
			_buttonToggle = view.FindViewById<Button>(Resource.Id.ButtonToggleExpandedContent);

			_buttonToggle.Click += ButtonToggle_Click;
		}

		public void BindViewHolder(DetailsInformationItemViewModel viewModel, Action<int> action, int position)
		{
			_labelInitialContent.Text = viewModel.Value;
			_labelContent.Text = viewModel.Value;

			_viewModel = viewModel;
			_notifyExpandableTextChangedAction = action;
			_position = position;

			// Exactly one of the two labels is visible: the expanded one when IsExpanded is true,
			// otherwise the initial one.
			_labelInitialContent.Visibility =
				_viewModel.IsExpanded ? Android.Views.ViewStates.Gone : Android.Views.ViewStates.Visible;
			_labelContent.Visibility =
				_viewModel.IsExpanded ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;

			UpdateButtonToggleText();

			ItemView.Activated = _viewModel.IsExpanded;
		}

		void ButtonToggle_Click(object sender, EventArgs e)
		{
			// Label visibility is not changed here. It follows the new IsExpanded value on the
			// next BindViewHolder.
			_viewModel.IsExpanded = !_viewModel.IsExpanded;

			UpdateButtonToggleText();

			_notifyExpandableTextChangedAction?.Invoke(_position);
		}

		void UpdateButtonToggleText()
		{
			// If the container has no ICommonCtaResources registered, the button keeps its current
			// text.
			if (AppContainerProxy.Instance.TryGetInstance<ICommonCtaResources>(out var cTAResources, null))
			{
				_buttonToggle.Text = _viewModel.IsExpanded ? cTAResources.Less : cTAResources.More;
			}
		}
	}
}
