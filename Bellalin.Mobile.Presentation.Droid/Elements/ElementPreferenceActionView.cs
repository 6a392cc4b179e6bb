/*
 * Shows a preference row with a title and an optional detail line, and runs the view model's
 * resetting command when the row's inner layout is tapped. The constructor inflates the layout and
 * wires the click handler once. SetUp binds the texts and can be called again with another view
 * model, since the handler reads whichever view model is stored at click time. A tap before SetUp
 * would meet a null view model.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using JetBrains.Annotations;

namespace Bellalin.Mobile.Presentation.Droid.Elements;

public class ElementPreferenceActionView : ConstraintLayout
{
    private readonly ConstraintLayout _layout;
    private readonly TextView _labelPreferenceActionDetail;
    private readonly TextView _labelPreferenceActionTitle;
    private ElementPreferenceActionViewModel _viewModel;

    public ElementPreferenceActionView(Context context, [CanBeNull] IAttributeSet attrs = null) : this(context, attrs,
        0)

    {
    }

    public ElementPreferenceActionView(Context context, [CanBeNull] IAttributeSet attrs, int defStyle) : base(context,
        attrs,
        defStyle)
    {
        Inflate(context, Resource.Layout.element_preference_action_view, this);
        _labelPreferenceActionTitle = FindViewById<TextView>(Resource.Id.LabelPreferenceActionTitle);
        _labelPreferenceActionDetail = FindViewById<TextView>(Resource.Id.LabelPreferenceActionDetail);
        _layout = FindViewById<ConstraintLayout>(Resource.Id.PreferenceActionLayout);
        // Hooked once in the constructor, so repeated SetUp calls never add further handlers.
        _layout.Click += OnClick;
    }

    public void SetUp(ElementPreferenceActionViewModel viewModel)
    {
        _viewModel = viewModel;
        // The detail line shows only for non-empty text: a null Detail turns into false through ??
        // and is hidden just like an empty one.
        _labelPreferenceActionDetail.Visibility =
            (_viewModel.Detail?.IsNotNullOrEmpty() ?? false) ? ViewStates.Visible : ViewStates.Gone;
        _labelPreferenceActionTitle.Text = _viewModel.Title;
        _labelPreferenceActionDetail.Text = _viewModel.Detail;
    }

    public void SetMargins(ElementMargins margins)
    {
        // Margins change only when this view's params carry margins; with any other params type
        // the call does nothing.
        if (LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
        {
            layoutParams.TopMargin = margins.Top.GetValue();
            layoutParams.BottomMargin = margins.Bottom.GetValue();
            layoutParams.MarginStart = margins.Left.GetValue();
            layoutParams.MarginEnd = margins.Right.GetValue();
            LayoutParameters = layoutParams;
        }
    }

    private void OnClick(object? context, EventArgs e)
    {
        // The view model's DataContext is passed as the command parameter, and the awaitable is
        // discarded so the tap returns without waiting.
        _ = _viewModel.ResettingAsyncCommand.ExecuteAsync(_viewModel.DataContext).ConfigureAwait(false);
    }
}
