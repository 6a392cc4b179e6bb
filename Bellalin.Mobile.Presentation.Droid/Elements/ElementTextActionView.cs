/*
 * Shows a styled title next to a Material button that runs a command when clicked. The
 * constructors chain to the four-argument one, which inflates the layout and caches both children.
 * SetUp copies the title, its style and the button caption from the view model and keeps the
 * command from its Action pair, and ButtonTextAction_OnClick runs that command.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Google.Android.Material.Button;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
	public class ElementTextActionView : FrameLayout
	{
		private IAsyncCommand _onClickCommand;

		private readonly TextView _labelTextAction;
		private readonly MaterialButton _buttonTextAction;

		public ElementTextActionView(Context context)
			: this(context, null)
		{
		}

		public ElementTextActionView(Context context, IAttributeSet attrs)
			: this(context, attrs, 0)
		{
		}

		public ElementTextActionView(Context context, IAttributeSet attrs, int defStyleAttr)
			: this(context, attrs, defStyleAttr, 0)
		{
		}

		public ElementTextActionView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
			: base(context, attrs, defStyleAttr, defStyleRes)
		{
			Inflate(Context, Resource.Layout.element_text_action_view, this);

			_labelTextAction = FindViewById<TextView>(Resource.Id.LabelTextAction);
			_buttonTextAction = FindViewById<MaterialButton>(Resource.Id.ButtonTextAction);
		}

		public void SetUp(ElementTextActionViewModel viewModel)
		{
			// Action pairs the button caption (Item1) with the command (Item2) that a click runs.
			_onClickCommand = viewModel.Action.Item2;

			_labelTextAction.Text = viewModel.Title;
			_labelTextAction.SetStyle(viewModel.TitleStyle);

			_buttonTextAction.Text = viewModel.Action.Item1;
			// Removing before adding keeps one click handler when SetUp is called again.
			_buttonTextAction.Click -= ButtonTextAction_OnClick;
			_buttonTextAction.Click += ButtonTextAction_OnClick;
		}

		private void ButtonTextAction_OnClick(object sender, EventArgs e)
		{
			// The command runs with a null parameter and its task is not awaited; a null command
			// makes the click do nothing.
			_onClickCommand?.ExecuteAsync(null);
		}
	}
}
